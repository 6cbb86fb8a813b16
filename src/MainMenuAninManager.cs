/*
 * Plays the main menu's entrance animations, using a static counter to tell the first menu visit
 * from later ones. The first Start shows only the game name and starts three chained coroutines,
 * each waiting one second, that reveal the buttons, then the ball, then its loop. Later visits
 * switch everything on at once and play only the ball animation.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class MainMenuAninManager : MonoBehaviour
{

    public Animation anim;
    public GameObject GameName, BallAnim, Share, Store, Settings, MoreGames, Play;

    /// <summary>
    /// Static, so it survives scene reloads and counts every Start in this run.
    /// </summary>
    public static int counter;

    // Start is called before the first frame update
    void Start()
    {
        // Overwrites the Inspector value with the first Animation found in the scene.
        anim = FindObjectOfType<Animation>();
        counter++;
        if (counter <= 1)
        {
            GameName.SetActive(true);
            anim.Play("GameNameGroupScale");
            StartCoroutine(BallMoveAnimActive(1.0f));
        }
        else
        {
            GameName.SetActive(true);
            BallAnim.SetActive(true);
            Share.SetActive(true);
            Store.SetActive(true);
            Settings.SetActive(true);
            MoreGames.SetActive(true);
            Play.SetActive(true);
            anim.Play("BallAnim");
        }
    }


    IEnumerator BallMoveAnimActive(float waitTime)
    {

        yield return new WaitForSeconds(waitTime);
        Share.SetActive(true);
        Store.SetActive(true);
        Settings.SetActive(true);
        MoreGames.SetActive(true);
        Play.SetActive(true);
        anim.Play("ButtonsScale");
        GameName.GetComponent<Animation>().Play("GameNameScale");
        StartCoroutine(ButtonScaleAnimActive(1.0f));
    }


    IEnumerator ButtonScaleAnimActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        BallAnim.SetActive(true);
        anim.Play("BallMove");
        BallAnim.GetComponent<Animation>().Play("BallAnim");
        StartCoroutine(ButtonIconScaleAnimActive(1.0f));
    }

    IEnumerator ButtonIconScaleAnimActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        anim.Play("BallAnim");
    }

}
