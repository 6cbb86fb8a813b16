/*
 * Handles the main menu buttons and settings panels. Each handler spawns the ButtonClick prefab
 * and destroys the copy after half a second. Handlers also load a scene, open a store page, show
 * or hide a panel, start an Android share, sign in to Google Play Games for leaderboards, or save
 * a control scheme. The control choice goes into the "Control" player preference, and Update reads
 * it back each frame to place the selector, while also mirroring the ball speed slider and saving
 * its value.
 */
using GooglePlayGames;
using GooglePlayGames.BasicApi;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;

using UnityEngine.SceneManagement;

public class MainMenuManager : MonoBehaviour
{
    public GameObject ButtonClick,SettingPanel, BoardPanel, BallControlPanel;

    /// <summary>
    /// The selector is moved onto whichever of Tilt, Swipe or TiltSwipe matches the saved control.
    /// </summary>
    public GameObject ControlSelecter, Tilt, Swipe ,TiltSwipe;

    public Slider BallSpeedShadow, BallSpeed;

    public Text BallSpeedText;

    public GameObject img1, img2;
    /// <summary>
    /// Subject and body of the text shared by SHARE.
    /// </summary>
    string subject = "Rolling Balls 3D";
    string body = "https://play.google.com/store/apps/details?id=com.example.rollingballs3d";

    /// <summary>
    /// Static, so other scripts can reach it; reset to zero whenever this menu starts.
    /// </summary>
    public static int MazeCounter;

    // Start is called before the first frame update
    void Start()
    {

        // Stops the screen from dimming or sleeping while the game runs.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        MazeCounter = 0;
    }

    public void PLAY()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        // Scene names are looked up by string, so each must match a scene in the build.
        SceneManager.LoadScene("SelectGameMode");
    }

    public void MORE_GAMES()
    {
        Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
    }

    public void RATE()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.rollingballs3d");
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
    }

    /// <summary>
    /// Builds a plain-text ACTION_SEND intent with the subject and body as extras and starts it
    /// from the current Unity activity. It goes through the Android Java bridge, so it only works
    /// in an Android player.
    /// </summary>
    public void SHARE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);



        //getting the intent Class        

        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");

 
        //creatin intent object       

        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");


        //calling setAction method of Intent obj and sending parameter as ACTION_SEND field of Intent        

        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));

 

        //calling setType method of Intent obj

        intentObject.Call<AndroidJavaObject>("setType", "text/plain");



        //Calling putExtra method of Intent object   

        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);


        //once again calling putExtra method of Intent object   

        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);



        //Calling current activity        

        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");

        // UnityPlayer's static currentActivity is the running Android activity, needed to start
        // another.
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");

        //start the activity            

        currentActivity.Call("startActivity", intentObject);
    }

    /// <summary>
    /// The three panel pairs below work alike: open sets the panel active, back hides it again.
    /// </summary>
    public void SETTINGS()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        SettingPanel.SetActive(true);

    }

    public void SETTINGS_BACK()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        SettingPanel.SetActive(false);

    }

    public void BOARD()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        BoardPanel.SetActive(true);

    }

    public void BOARD_BACK()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        BoardPanel.SetActive(false);

    }

    public void BALL_CONTROL()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        BallControlPanel.SetActive(true);

    }

    public void BALL_CONTROL_BACK()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        BallControlPanel.SetActive(false);

    }

    /// <summary>
    /// Configures, initializes and activates Play Games on every press, then signs in. Only after a
    /// successful sign-in are the saved rolling level and total coins reported and the leaderboard
    /// UI shown; a failed sign-in returns silently.
    /// </summary>
    public void LEADERBOARD()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        PlayGamesClientConfiguration config = new PlayGamesClientConfiguration.Builder()
       .Build();

        PlayGamesPlatform.DebugLogEnabled = true;
        PlayGamesPlatform.InitializeInstance(config);
        
        // Activate the Google Play Games platform
        PlayGamesPlatform.Activate();
        // The scores are reported and the leaderboards shown once sign-in has succeeded.
        Social.localUser.Authenticate((bool signedIn) =>
            {
                // handle success or failure
                if (!signedIn)
                    return;

          

                // GetInt returns 0 when the key was never saved, so a fresh install reports zero.
                int score  = PlayerPrefs.GetInt("RollingLevel");

                // Report results are ignored, and the leaderboard UI is opened without waiting for
                // either report to finish.
                Social.ReportScore(score, "LEADERBOARD_ID_ROLLING_LEVEL", (bool success) =>
                {
                    // handle success or failure
                });
                int CoinScore  = PlayerPrefs.GetInt("TotalCoins");

                Social.ReportScore(CoinScore, "LEADERBOARD_ID_TOTAL_COINS", (bool success) =>
                {
                    // handle success or failure
                });


            Debug.Log("Leaderboard");
            Social.ShowLeaderboardUI();
            });
    }

    /// <summary>
    /// Each of the three control handlers only saves a string; Update moves the selector on the
    /// next frame.
    /// </summary>
    public void TILT_THE_PHONE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        PlayerPrefs.SetString("Control", "TILT");
        

    }

    public void SWIPE_THE_PHONE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        PlayerPrefs.SetString("Control", "SWIPE");
    }

    public void TILT_AND_SWIPE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        PlayerPrefs.SetString("Control", "TILT_AND_SWIPE");
    }


    // Update is called once per frame
    void Update()
    {
        // An unset or unknown Control value places the selector on Tilt, the same as "TILT".
        if(PlayerPrefs.GetString("Control") == "TILT")
        {
            ControlSelecter.transform.position = Tilt.transform.position;
        }
        else if (PlayerPrefs.GetString("Control") == "SWIPE")
        {
            ControlSelecter.transform.position = Swipe.transform.position;
        }
        else if (PlayerPrefs.GetString("Control") == "TILT_AND_SWIPE")
        {
            ControlSelecter.transform.position = TiltSwipe.transform.position;
        }
        else
        {
            ControlSelecter.transform.position = Tilt.transform.position;
        }

        // The shadow slider only mirrors the real one.
        BallSpeedShadow.value = BallSpeed.value;

        // The slider value is shown as a rounded percentage, for example 0.756 gives 75.6 and then
        // "76 %".
        BallSpeedText.text = string.Empty + (BallSpeed.value * 100f).ToString("0") + " %";

        // Saved every frame, so the slider's current value is always what is stored under
        // BallSpeed.
        PlayerPrefs.SetFloat("BallSpeed", BallSpeed.value);


    }
}
