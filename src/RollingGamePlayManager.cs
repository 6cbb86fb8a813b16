/*
 * Runs one level of the rolling-ball game. Start reads the active level from PlayerPrefs, sets the
 * countdown, paints the walls and floor with the saved material, spawns the balls at random spots
 * and decides which holes take part. Update runs the countdown and its display while SpeedManager
 * is above zero. Each frame LateUpdate sums the red and white counters kept by the three hole
 * managers and decides whether to respawn balls, complete the level or fail it. Delayed coroutines
 * fill the result panels, and the public button methods pause through Time.timeScale, start ads or
 * load scenes.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using UnityEngine.UI;
using UnityEngine.SceneManagement;

using UnityEngine.Advertisements;

using StartApp;

public class RollingGamePlayManager : MonoBehaviour
{
    public GameObject Up, Down, Left, Right, Surface;
    /// <summary>
    /// Indexed by the saved "SurMat" preference in Start, so the saved index must be less than this
    /// array's length.
    /// </summary>
    public Material[] SurMat;

    public GameObject RollingHole_1, RollingHole_2, RollingHole_3;
    public GameObject PlayerRedBall;
    /// <summary>
    /// Start picks one index with Random.Range(0, 54), which gives 0 to 53, so this array needs at
    /// least 54 entries; every white ball in the level uses that one prefab.
    /// </summary>
    public GameObject[] PlayerWhiteBall;

    int WhiteBall;

    [SerializeField]
    List<Vector3> BallPos;
    /// <summary>
    /// Loop counter shared by both white-ball spawners.
    /// </summary>
    int i;

    /// <summary>
    /// Set true on both completion and timeout; the hole managers stop moving while it is true, and
    /// only the finished-ad branch in Update clears it.
    /// </summary>
    public bool LevelCompleted;
    public Material playerWhiteBallMat;

    RollingHoleManager_1 RHM_1;
    RollingHoleManager_2 RHM_2;
    RollingHoleManager_3 RHM_3;

    /// <summary>
    /// Recomputed in LateUpdate each frame as the sums over the three hole managers.
    /// </summary>
    int tempRedBallCounter, tempWhiteBallCounter;

    public GameObject PauseButton, PauseSubPanel;
    /// <summary>
    /// Static, so it keeps counting across scene reloads; ShowAds increments it.
    /// </summary>
    public static int AdsCounter;

    public GameObject ButtonClick;
    public GameObject Particle_1, Particle_2;
    public GameObject StarFill_1, StarFill_2, StarFill_3;
    public GameObject YesButton, NoButton;

    public GameObject StarSound, ClapSound;

    /// <summary>
    /// Zero halts the countdown and the hole movement; TAP_TO_PLAY and a finished rewarded ad set
    /// it to 1, and the holes multiply it by 1, 2 or 4 depending on the level.
    /// </summary>
    public float SpeedManager;
    /// <summary>
    /// LevelTimeValue is the remaining countdown and TimeValue the elapsed time shown on the result
    /// panels; both change by 0.5 per second of game time.
    /// </summary>
    float LevelTimeValue, TimeValue, TimeValueMnt, TimeValueSec;
    int RedballValue;

    public Text TimeTextMnt, TimeTextSec, RedBallText, ActiveLevel;

    public GameObject LevelCompletedPanel, LevelCompletedText;
    float LC_TimeValue, LC_TimeValueMnt, LC_TimeValueSec;
    public Text LC_TimeTextMnt, LC_TimeTextSec, LC_RedBallText, LC_NextLevelNo;

    public GameObject LevelFailedPanel, LevelFailedText;
    float LF_TimeValue, LF_TimeValueMnt, LF_TimeValueSec;
    public Text LF_TimeTextMnt, LF_TimeTextSec, LF_RedBallText;
	
	public GameObject TapToPlayPanel;
	
    GoogleAdMobAds GAMA;
    UnityAdsExample UAE = new UnityAdsExample();

    void Start()
    {
        // Runs first so the countdown holds its level value before the first Update.
        LEVEL_TIME_VALUE();
		
		TapToPlayPanel.SetActive(true);
		

        Up.GetComponent<MeshRenderer>().material = SurMat[PlayerPrefs.GetInt("SurMat")];
        Down.GetComponent<MeshRenderer>().material = SurMat[PlayerPrefs.GetInt("SurMat")];
        Left.GetComponent<MeshRenderer>().material = SurMat[PlayerPrefs.GetInt("SurMat")];
        Right.GetComponent<MeshRenderer>().material = SurMat[PlayerPrefs.GetInt("SurMat")];
        Surface.GetComponent<MeshRenderer>().material = SurMat[PlayerPrefs.GetInt("SurMat")];

        GAMA = FindObjectOfType<GoogleAdMobAds>();

        WhiteBall = Random.Range(0, 54);

        TimeValue = 0;
        TimeValueMnt = LC_TimeValueMnt = LF_TimeValueMnt = 0;
        TimeValueSec = LC_TimeValueSec = LF_TimeValueSec = 0;

        // RedballValue starts at 1, so each on-screen red count shows RedballValue - 1; it is
        // saved per level as "StarValue<level>" when the level is completed.
        RedballValue = 1;

        RHM_1 = FindObjectOfType<RollingHoleManager_1>();
        RHM_2 = FindObjectOfType<RollingHoleManager_2>();
        RHM_3 = FindObjectOfType<RollingHoleManager_3>();

        // Keeps the screen from dimming while the level is played.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;

        // The first test takes levels 1 to 25, so the next branch covers 26 to 50 with two holes,
        // and above 50 two red balls are spawned. Every level gets as many white balls as its
        // number, and RollingHole_3 is hidden with its collider off in each branch.
        if (PlayerPrefs.GetInt("RollingActiveLevel") <= 25)
        {
            CreatePlayerRedBall();
            CreatePlayerWhiteBall();

            CreateRollingHole_1();
            RollingHole_2.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_2.GetComponent<SphereCollider>().enabled = false;
            RollingHole_3.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_3.GetComponent<SphereCollider>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("RollingActiveLevel") > 10 && PlayerPrefs.GetInt("RollingActiveLevel") <= 50)
        {
            CreatePlayerRedBall();
            CreatePlayerWhiteBall();

            CreateRollingHole_1();
            CreateRollingHole_2();
            RollingHole_3.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_3.GetComponent<SphereCollider>().enabled = false;
        }
        else if (PlayerPrefs.GetInt("RollingActiveLevel") > 50)
        {
            CreatePlayerRedBall();
            // Two red balls, because levels above 50 need two sunk red balls to complete.
            CreatePlayerRedBall();
            CreatePlayerWhiteBall();

            CreateRollingHole_1();
            CreateRollingHole_2();
            RollingHole_3.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_3.GetComponent<SphereCollider>().enabled = false;
        }
        else
        {
            CreatePlayerRedBall();
            CreatePlayerWhiteBall();

            CreateRollingHole_1();
            RollingHole_2.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_2.GetComponent<SphereCollider>().enabled = false;
            RollingHole_3.GetComponent<SpriteRenderer>().enabled = false;
            RollingHole_3.GetComponent<SphereCollider>().enabled = false;
        }


        int rndColor = Random.Range(1, 2);

        if (rndColor == 1) { playerWhiteBallMat.color = Color.white; }
        else if (rndColor == 2) { playerWhiteBallMat.color = Color.yellow; }
        else if (rndColor == 3) { playerWhiteBallMat.color = Color.black; }
        else if (rndColor == 4) { playerWhiteBallMat.color = Color.blue; }
        else if (rndColor == 5) { playerWhiteBallMat.color = Color.cyan; }
        else if (rndColor == 6) { playerWhiteBallMat.color = Color.gray; }
        else if (rndColor == 7) { playerWhiteBallMat.color = Color.green; }
        else if (rndColor == 8) { playerWhiteBallMat.color = Color.magenta; }
        else if (rndColor == 9) { playerWhiteBallMat.color = Color.grey; }
    }

    void Update()
    {
        // A finished rewarded ad revives a failed level: the countdown restarts at the level
        // number, even for levels up to 10, whose first countdown was 10.
        if (UAE.AdFinished)
        {
            UAE.AdFinished = false;
            LevelFailedPanel.SetActive(false);
            LevelTimeValue = PlayerPrefs.GetInt("RollingActiveLevel");
            SpeedManager = 1.0f;
            LevelCompleted = false;
        }
        if (LevelTimeValue <= 0)
        {
            SpeedManager = 0;
        }

        if (!LevelCompleted && SpeedManager > 0)
        {
            // At 0.5 per second, level 30's countdown of 30 lasts about 60 seconds; while PAUSE
            // holds Time.timeScale at 0, deltaTime is 0 and the clock stops.
            TimeValue += 0.5f * Time.deltaTime;
            LevelTimeValue -= 0.5f * Time.deltaTime;
        }

        // Clamps the overshoot from the last frame's subtraction so the display never shows a
        // negative time.
        if (LevelTimeValue <= 0)
        {
            LevelTimeValue = 0;
        }

        RedBallText.text = "" + (RedballValue - 1);

        if (LevelTimeValue >= 0)
        {
            // The time is rounded to whole seconds first, so 59.6 shows as 1:00, not 0:60. Minutes
            // are the whole part of the float: for 75.4, 75 / 60 = 1.25, split on '.' gives "1",
            // and 75 % 60 formats as "15".
            TimeValueMnt = Mathf.Round(LevelTimeValue) / 60;
            TimeValueSec = Mathf.Round(LevelTimeValue) % 60;

            string myString = TimeValueMnt.ToString(System.Globalization.CultureInfo.InvariantCulture);
            string[] numbers = myString.Split('.');

            TimeTextMnt.text = "" + numbers[0];
            TimeTextSec.text = "" + TimeValueSec.ToString("0");
        }
    }
	/// <summary>
	/// Hides the start panel and sets SpeedManager, which starts the countdown and lets the holes
	/// move.
	/// </summary>
	public void TAP_TO_PLAY()
	{
		TapToPlayPanel.SetActive(false);
		SpeedManager = 1.0f;
	}
    /// <summary>
    /// Runs after every Update, so the counters the hole managers raised in their trigger callbacks
    /// this frame are read here in the same frame.
    /// </summary>
    void LateUpdate()
    {
        ActiveLevel.text = "" + PlayerPrefs.GetInt("RollingActiveLevel");

        // Each of RHM_1, RHM_2 and RHM_3 must have been found in Start, since all three are read
        // every frame.
        tempRedBallCounter = RHM_1.RedBallCounter + RHM_2.RedBallCounter + RHM_3.RedBallCounter;
        tempWhiteBallCounter = RHM_1.WhiteBallCounter + RHM_2.WhiteBallCounter + RHM_3.WhiteBallCounter;

        // A red ball sunk before all white balls is a penalty: RedballValue rises, a new red ball
        // spawns, and the white balls sunk so far respawn with their count cleared. For example,
        // on level 4 with two white balls sunk, RedballValue becomes 2 (shown as 1) and two white
        // balls return. On level 1 the white count is kept.
        if (tempRedBallCounter >= 1 && tempWhiteBallCounter < PlayerPrefs.GetInt("RollingActiveLevel") && !LevelCompleted)
        {
            RedballValue++;

            tempRedBallCounter = 0;

            RHM_1.RedBallCounter = 0;
            RHM_2.RedBallCounter = 0;
            RHM_3.RedBallCounter = 0;

            CreatePlayerRedBall();
            // CreatePlayerWhiteBall_2 reads tempWhiteBallCounter, so it must run before the count
            // is zeroed.
            if (PlayerPrefs.GetInt("RollingActiveLevel") != 1 && tempWhiteBallCounter != 0)
            {
                CreatePlayerWhiteBall_2();
                tempWhiteBallCounter = 0;

                RHM_1.WhiteBallCounter = 0;
                RHM_2.WhiteBallCounter = 0;
                RHM_3.WhiteBallCounter = 0;
            }
        }
        else if (tempWhiteBallCounter >= PlayerPrefs.GetInt("RollingActiveLevel") && tempRedBallCounter >= 1 && !LevelCompleted && LevelTimeValue > 0)
        {
            Debug.Log("Else If");

            if (PlayerPrefs.GetInt("RollingActiveLevel") > 50)
            {
                if (tempRedBallCounter >= 2)
                {
                    LevelCompleted = true;
                    // Progress advances only when the active level is exactly one past the saved
                    // RollingLevel. For example, with RollingLevel 7, clearing level 8 saves 8,
                    // while replaying level 5 changes nothing.
                    if (PlayerPrefs.GetInt("RollingActiveLevel") == PlayerPrefs.GetInt("RollingLevel") + 1)
                    {
                        PlayerPrefs.SetInt("RollingLevel", PlayerPrefs.GetInt("RollingLevel") + 1);
                        Debug.Log("Level Hard");
                    }
                    else { LevelCompleted = true; }

                    // ShowAds only bumps AdsCounter; the result panel appears half a second later.
                    StartCoroutine(ShowAds(0.25f));
                    StartCoroutine(ActiveLevelCompletedLevel(0.5f));
                }
            }
            else
            {
                if (PlayerPrefs.GetInt("RollingActiveLevel") == PlayerPrefs.GetInt("RollingLevel") + 1)
                {
                    LevelCompleted = true;
                    PlayerPrefs.SetInt("RollingLevel", PlayerPrefs.GetInt("RollingLevel") + 1);
                    Debug.Log("Level Easy or Medium");
                }
                else { LevelCompleted = true; }

                StartCoroutine(ShowAds(0.25f));
                StartCoroutine(ActiveLevelCompletedLevel(0.5f));
            }
        }
        else if (!LevelCompleted && LevelTimeValue <= 0)
        {
            LevelCompleted = true;
            SpeedManager = 0;
            StartCoroutine(ShowAds(0.25f));
            StartCoroutine(ActiveLevelFailedPanel(0.5f));
        }
    }

    /// <summary>
    /// The counter rises before the wait, so the wait delays nothing afterwards.
    /// </summary>
    IEnumerator ShowAds(float waitTime)
    {
        AdsCounter++;

        yield return new WaitForSeconds(waitTime);
    }

    /// <summary>
    /// Shows the elapsed TimeValue, not the remaining countdown, split into minutes and seconds the
    /// same way as Update's display.
    /// </summary>
    IEnumerator ActiveLevelFailedPanel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        LevelFailedPanel.SetActive(true);
        SpeedManager = 0;

        LF_RedBallText.text = "" + (RedballValue - 1);

        LF_TimeValueMnt = Mathf.Round(TimeValue) / 60;
        LF_TimeValueSec = Mathf.Round(TimeValue) % 60;

        string myString = LF_TimeValueMnt.ToString(System.Globalization.CultureInfo.InvariantCulture);
        string[] numbers = myString.Split('.');

        LF_TimeTextMnt.text = "" + numbers[0];
        LF_TimeTextSec.text = "" + LF_TimeValueSec.ToString("0");
    }

    /// <summary>
    /// Stars depend on RedballValue: 1 gives three stars over two seconds, 2 or 3 gives two, and
    /// above 3 gives one. The Yes and No buttons appear one second after the last star; for
    /// example, RedballValue 3 shows stars 1 and 2 and then the buttons at 2 seconds.
    /// </summary>
    IEnumerator ActiveLevelCompletedLevel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        SpeedManager = 0;

        GameObject ClapSoundObject = Instantiate(ClapSound, ClapSound.transform.position, ClapSound.transform.rotation);
        Destroy(ClapSoundObject, 5.0f);

        LevelCompletedPanel.SetActive(true);

        LC_RedBallText.text = "" + (RedballValue - 1);
        // Stores the raw RedballValue under "StarValue" plus the level number, which is one more
        // than the penalty count shown beside it.
        PlayerPrefs.SetInt("StarValue" + PlayerPrefs.GetInt("RollingActiveLevel"), RedballValue);

        LC_TimeValueMnt = Mathf.Round(TimeValue) / 60;
        LC_TimeValueSec = Mathf.Round(TimeValue) % 60;

        string myString = LC_TimeValueMnt.ToString(System.Globalization.CultureInfo.InvariantCulture);
        string[] numbers = myString.Split('.');

        LC_TimeTextMnt.text = "" + numbers[0];
        LC_TimeTextSec.text = "" + LC_TimeValueSec.ToString("0");

        LC_NextLevelNo.text = "" + (PlayerPrefs.GetInt("RollingActiveLevel") + 1);

        GameObject ParticleObject_1 = Instantiate(Particle_1, Particle_1.transform.position, Particle_1.transform.rotation);
        Destroy(ParticleObject_1, 10.0f);
        GameObject ParticleObject_2 = Instantiate(Particle_2, Particle_2.transform.position, Particle_2.transform.rotation);
        Destroy(ParticleObject_2, 10.0f);

        if (RedballValue <= 1)
        {
            StarFill_1.SetActive(true);
            StartCoroutine(Star2Active(1.0f));
            StartCoroutine(Star3Active(2.0f));
            StartCoroutine(YesNoActive(3.0f));

            GameObject StarSoundObject = Instantiate(StarSound, StarSound.transform.position, StarSound.transform.rotation);
            Destroy(StarSoundObject, 0.5f);
        }
        else if (RedballValue > 1 && RedballValue <= 3)
        {
            StarFill_1.SetActive(true);
            StartCoroutine(Star2Active(1.0f));
            StartCoroutine(YesNoActive(2.0f));

            GameObject StarSoundObject = Instantiate(StarSound, StarSound.transform.position, StarSound.transform.rotation);
            Destroy(StarSoundObject, 0.5f);
        }
        else if (RedballValue > 3)
        {
            StarFill_1.SetActive(true);
            StartCoroutine(YesNoActive(1.0f));

            GameObject StarSoundObject = Instantiate(StarSound, StarSound.transform.position, StarSound.transform.rotation);
            Destroy(StarSoundObject, 0.5f);
        }
    }

    IEnumerator Star2Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        StarFill_2.SetActive(true);
        GameObject StarSoundObject = Instantiate(StarSound, StarSound.transform.position, StarSound.transform.rotation);
        Destroy(StarSoundObject, 0.5f);
    }

    IEnumerator Star3Active(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        StarFill_3.SetActive(true);
        GameObject StarSoundObject = Instantiate(StarSound, StarSound.transform.position, StarSound.transform.rotation);
        Destroy(StarSoundObject, 0.5f);
    }

    IEnumerator YesNoActive(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);

        YesButton.SetActive(true);
        NoButton.SetActive(true);
    }

    /// <summary>
    /// The x position is any float in -5 to 5, but z uses the integer overload, so it is a whole
    /// number from -9 to 10.
    /// </summary>
    void CreateRollingHole_1()
    {
        Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 0.6f, Random.Range(-9, 11));
        RollingHole_1.transform.position = tempPos;
    }

    void CreateRollingHole_2()
    {
        Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 0.6f, Random.Range(-9, 11));
        RollingHole_2.transform.position = tempPos;
    }

    void CreateRollingHole_3()
    {
        Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 0.6f, Random.Range(-9, 11));
        RollingHole_3.transform.position = tempPos;
    }

    /// <summary>
    /// Spawns under this object at the same random spread as the holes, one unit above the floor.
    /// </summary>
    void CreatePlayerRedBall()
    {
        GameObject PlayerRedBallClone;

        Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 1.0f, Random.Range(-9, 11));
        PlayerRedBallClone = Instantiate(PlayerRedBall, tempPos, Quaternion.identity);
        PlayerRedBallClone.transform.parent = this.transform;
    }

    /// <summary>
    /// Spawns one white ball per level number; level 12 gets 12.
    /// </summary>
    void CreatePlayerWhiteBall()
    {
        GameObject PlayerWhiteBallClone;

        for (i = 0; i < PlayerPrefs.GetInt("RollingActiveLevel"); i++)
        {
            Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 1.0f, Random.Range(-9, 11));
            BallPos.Add(tempPos);

            PlayerWhiteBallClone = Instantiate(PlayerWhiteBall[WhiteBall], BallPos[i], Quaternion.identity);
            PlayerWhiteBallClone.transform.parent = this.transform;
        }
    }

    /// <summary>
    /// Respawns as many white balls as were sunk since the last reset, each at a fresh random
    /// point.
    /// </summary>
    void CreatePlayerWhiteBall_2()
    {
        GameObject PlayerWhiteBallClone;

        for (i = 0; i < tempWhiteBallCounter; i++)
        {
            Vector3 tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 1.0f, Random.Range(-9, 11));
            BallPos.Add(tempPos);

            PlayerWhiteBallClone = Instantiate(PlayerWhiteBall[WhiteBall], tempPos, Quaternion.identity);
            PlayerWhiteBallClone.transform.parent = this.transform;
        }
    }

    /// <summary>
    /// Advances the active level and reloads the gameplay scene, so Start builds the next level
    /// from the new value.
    /// </summary>
    public void YES()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        PlayerPrefs.SetInt("RollingActiveLevel", PlayerPrefs.GetInt("RollingActiveLevel") + 1);
        SceneManager.LoadScene("RollingGamePlay");
    }

    /// <summary>
    /// The StartApp ad runs only while "AdsFreeVersion" is 0, before the level-select scene loads.
    /// </summary>
    public void NO()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            StartAppWrapper.loadAd();
            StartAppWrapper.showAd();
        }

        SceneManager.LoadScene("RollingSelectLevel");
    }

    /// <summary>
    /// Time.timeScale 0 freezes everything driven by deltaTime; PLAY, MAIN_MENU and RETRY set it
    /// back to 1.
    /// </summary>
    public void PAUSE()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        PauseButton.SetActive(false);
        PauseSubPanel.SetActive(true);
        Time.timeScale = 0.0f;

        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            UAE.ShowAd();
        }
    }

    public void MAIN_MENU()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        Time.timeScale = 1.0f;
        SceneManager.LoadScene("MainMenu");
    }

    public void RETRY()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            StartAppWrapper.loadAd();
            StartAppWrapper.showAd();
        }

        Time.timeScale = 1.0f;
        SceneManager.LoadScene("RollingGamePlay");
    }

    public void PLAY()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        Time.timeScale = 1.0f;
        PauseButton.SetActive(true);
        PauseSubPanel.SetActive(false);
    }

    /// <summary>
    /// Levels up to 10 get 10 units, about 20 seconds; higher levels get their own number, so level
    /// 40 gets 40 units, about 80 seconds.
    /// </summary>
    void LEVEL_TIME_VALUE()
    {
        if (PlayerPrefs.GetInt("RollingActiveLevel") <= 10)
        {
            LevelTimeValue = 10f;
        }
        else
        {
            LevelTimeValue = PlayerPrefs.GetInt("RollingActiveLevel");
        }
    }

    public void BACK()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        if (PlayerPrefs.GetInt("AdsFreeVersion") == 0)
        {
            StartAppWrapper.loadAd();
            StartAppWrapper.showAd();
        }

        SceneManager.LoadScene("RollingSelectLevel");
    }

    public void CONTINUE_GAME()
    {
        Debug.Log("Continue Game");

        GameObject ButtonClickObj = Instantiate(ButtonClick, this.transform.position, this.transform.rotation);
        Destroy(ButtonClickObj, 0.5f);

        // Only starts the ad; Update resumes the level when UAE.AdFinished becomes true.
        UAE.ShowRewardedAd();
    }
}
