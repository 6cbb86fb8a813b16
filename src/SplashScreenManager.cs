/*
 * Keeps the screen awake and, unless the ads-free flag is set, starts StartApp ads with a bottom
 * banner; it then loads the next scene after two seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreenManager : MonoBehaviour {

    // Use this for initialization
    void Start () {
        StartCoroutine(LoadMainMenu(2f));
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            StartApp.StartAppWrapper.init();
            StartApp.StartAppWrapper.loadAd();
            StartApp.StartAppWrapper.addBanner(
                StartApp.StartAppWrapper.BannerType.AUTOMATIC,
                StartApp.StartAppWrapper.BannerPosition.BOTTOM
            );
        }
    }

    IEnumerator LoadMainMenu (float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        // The scene is loaded by build index 1, so its place in the build settings matters.
        SceneManager.LoadScene(1);
    }
}
