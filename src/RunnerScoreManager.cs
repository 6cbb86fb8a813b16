/*
 * Tracks score, hearts, diamonds and coins, copies them into the HUD and game-over texts every
 * frame, and runs the game-over and continue flow. Update notices when RunnerSpeedManager speed
 * reaches zero during play and starts a delayed check. That check either auto-continues while
 * hearts remain, or shows the panel and banks coins. A rewarded ad requested by CONTINUE_GAME adds
 * a heart and resumes play once Update sees the ad's finished flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class RunnerScoreManager : MonoBehaviour
{
    public GameObject GameOverPanel;
    public Text Score, ScoreShadow;
    public TextMesh Heart, Diamond, Coin;
    public Text GO_Best, GO_Score, GO_Diamond, GO_Coin, Total_Coin;

    public int HeartValue, DiamondValue, CoinValue;
    public float ScoreValue;
    private RunnerSpeedManager RSM;
    private RunnerGameManager RGM;
    private RunnerScoreManager RScoreM;
    private int AdsCounter;
    private int BankedCoinValue;
    private GoogleAdMobAds GAMA;
    public GameObject RunnerPlayerBall, ButtonClick;

    UnityAdsExample UAE = new UnityAdsExample();

    // Use this for initialization
    void Start()
    {
        GAMA = FindObjectOfType(typeof(GoogleAdMobAds)) as GoogleAdMobAds;
        HeartValue = 1;
        Score.text = "00";
        ScoreShadow.text = "00";
        Heart.text = "" + HeartValue;

        RSM = FindObjectOfType(typeof(RunnerSpeedManager)) as RunnerSpeedManager;
        RGM = FindObjectOfType(typeof(RunnerGameManager)) as RunnerGameManager;
        RScoreM = FindObjectOfType(typeof(RunnerScoreManager)) as RunnerScoreManager;

    }

    // Update is called once per frame
    void Update()
    {
        // Clearing GamePlay here means the game-over coroutine starts once per stop, not on every
        // frame that speed stays at zero.
        if (RSM.SpeedManager <= 0 && RGM.GamePlay)
        {
            RGM.GamePlay = false;
            StartCoroutine(ActiveGameoverPanel(1f));
        }

        Score.text = "" + ScoreValue.ToString("0");
        ScoreShadow.text = "" + ScoreValue.ToString("0");
        Heart.text = "x" + HeartValue;
        Diamond.text = "x" + DiamondValue;
        Coin.text = "x" + CoinValue;

        // PlayerPrefs gives 0 for a missing Best, so the first positive score becomes the record,
        // and the record is saved throughout the run rather than only at game over.
        if (ScoreValue > PlayerPrefs.GetFloat("Best"))
        {
            PlayerPrefs.SetFloat("Best", ScoreValue);
            GO_Best.text = "" + PlayerPrefs.GetFloat("Best").ToString("0");
        }
        else
        {
            GO_Best.text = "" + PlayerPrefs.GetFloat("Best").ToString("0");
        }

        GO_Score.text = "" + ScoreValue.ToString("0");
        GO_Diamond.text = "" + DiamondValue;
        GO_Coin.text = "" + CoinValue;
        Total_Coin.text = "" + PlayerPrefs.GetInt("TotalCoins");

        // The flag is cleared first so one finished ad grants exactly one heart and one restart.
        if (UAE.AdFinished)
        {
            UAE.AdFinished = false;
            RScoreM.HeartValue++; 

            GameOverPanel.SetActive(false);
            RSM.SpeedManager = 50;
            RGM.GameOver = false;
            RGM.GamePlay = true;

            // Colliders stay off during the blink and are switched back on two seconds later by
            // ActiveContinuePlayer.
            RunnerPlayerBall.GetComponent<BoxCollider>().enabled = false;
            RunnerPlayerBall.GetComponent<SphereCollider>().enabled = false;
            RunnerPlayerBall.GetComponent<Animation>().Play("PlayerBlink");
            StartCoroutine(ActiveContinuePlayer(2f));
        }

    }

    IEnumerator ActiveContinuePlayer(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        RunnerPlayerBall.GetComponent<BoxCollider>().enabled = true;
        RunnerPlayerBall.GetComponent<SphereCollider>().enabled = true;
    }

    void FixedUpdate()
    {
        if (RSM.SpeedManager > 0 && RGM.GamePlay)
        {
            // Inside FixedUpdate, Time.deltaTime is the fixed step, so the score rises by 0.5 per
            // second of play; after 10 seconds it has gained 5.
            ScoreValue += 0.5f * Time.deltaTime;
        }
    }

    IEnumerator ActiveGameoverPanel(float waitTime)
    {
        yield return new WaitForSeconds(waitTime);
        RunnerPlayerBall.GetComponent<BoxCollider>().enabled = false;
        RunnerPlayerBall.GetComponent<SphereCollider>().enabled = false;

        // Coins are added to TotalCoins only on this branch, when no lives remain; after a
        // continue, only the coins taken since the last game over.
        if (RScoreM.HeartValue <= 0)
        {
            StartCoroutine(ShowAds(0.1f));
            GameOverPanel.SetActive(true);
            // For example, with TotalCoins 100, CoinValue 45 and 30 already banked, TotalCoins
            // becomes 115.
            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") + CoinValue - BankedCoinValue);
            BankedCoinValue = CoinValue;
        }
        else
        {
            // With hearts left, the run resumes at speed 50 after the one-second delay and no
            // panel is shown.
            StartCoroutine(ActiveContinuePlayer(2f));
            RSM.SpeedManager = 50;
            RunnerPlayerBall.GetComponent<Animation>().Play("PlayerBlink");
            RGM.GameOver = false;
            RGM.GamePlay = true;  
        }
    }


    IEnumerator ShowAds(float waitTime)
    {
        AdsCounter++;
        yield return new WaitForSeconds(waitTime);
    }

    /// <summary>
    /// Button handler that spawns a click effect for half a second and asks for the rewarded ad.
    /// The continue itself happens in Update once AdFinished is set.
    /// </summary>
    public void CONTINUE_GAME()
    {
        GameObject ButtonClickObj = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(ButtonClickObj, 0.5f);
        UAE.ShowRewardedAd();
    }

}
