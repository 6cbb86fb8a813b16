/*
 * Runs the ball shop screen. Each frame, Update shows the selected ball group, hides price tags of
 * unlocked balls and shows how many coins are still short of 400. LateUpdate scrolls the ball
 * strip between pages and handles ball clicks. Progress lives in PlayerPrefs keys, while
 * ColliderName, next, prev and the static BallClick.BallClicked flag are set elsewhere.
 */
using UnityEngine;
using UnityEngine.UI;

public class SelectBallManager : MonoBehaviour
{
    public GameObject[] BallsGroup;
    public GameObject[] PlayerBall;
    public GameObject[] BallPrice;
    public GameObject BallPanel, BallPanelCanvas;
    public GameObject AllBall_BG;
    public string ColliderName;
    private RunnerGameManager RGM;
    public bool next, prev;
    public GameObject NextButton, PrevButton;
    public GameObject UnlockBallMsg;
    public Text MsgTextValue;


    private void Start()
    {
        RGM = FindObjectOfType(typeof(RunnerGameManager)) as RunnerGameManager;
        Vector3 BallBoxPos = AllBall_BG.transform.position;
        // Restores the strip to the last saved page, so the screen reopens where it was left.
        BallBoxPos.y = PlayerPrefs.GetFloat("AllBgPos");
        AllBall_BG.transform.position = BallBoxPos;
    }

    void Update()
    {
        // This goes negative once TotalCoins passes 400; with 450 coins it shows -50.
        int value = 400 - PlayerPrefs.GetInt("TotalCoins");
        MsgTextValue.text = "" + value;

        for (int i = 0; i < BallsGroup.Length; i++)
        {
            if (i == PlayerPrefs.GetInt("BallGroupNo"))
            {
                BallsGroup[i].SetActive(true);
            }
            else
            {
                BallsGroup[i].SetActive(false);
            }
        }

        for (int i = 0; i < BallPrice.Length; i++)
        {
            if (PlayerPrefs.GetInt("Unlock_Ball_" + i) == 1)
            {
                BallPrice[i].SetActive(false);
            }
            else
            {
                BallPrice[i].SetActive(true);
            }
        }
    }

    private void LateUpdate()
    {
        // Each page is 5.8 units high; a counter of 2 gives a target y of 11.6.
        PlayerPrefs.SetFloat("AllBgPos", 5.8f * PlayerPrefs.GetInt("NextPrevCounter"));

        // Next hides at 4 and Prev hides at 0, which keeps the counter within pages 0 to 4.
        if (PlayerPrefs.GetInt("NextPrevCounter") >= 4)
        {
            NextButton.SetActive(false);
        }
        else
        {
            NextButton.SetActive(true);
        }


        if (PlayerPrefs.GetInt("NextPrevCounter") <= 0)
        {
            PrevButton.SetActive(false);
        }
        else
        {
            PrevButton.SetActive(true);
        }


        if (ColliderName == "NextButton" && next)
        {
            Vector3 targetPos = AllBall_BG.transform.position;
            targetPos.y = PlayerPrefs.GetFloat("AllBgPos");
            // MoveTowards lands exactly on the target once it is within one step, so the equality
            // check below ends the scroll; a 5.8-unit page at 5 units per second takes about 1.16
            // seconds.
            AllBall_BG.transform.position = Vector3.MoveTowards(AllBall_BG.transform.position, targetPos, 5f * Time.deltaTime);
            if (AllBall_BG.transform.position == targetPos)
            {
                next = false;
            }
        }

        if (ColliderName == "PrevButton" && prev)
        {
            Vector3 targetPos = AllBall_BG.transform.position;
            targetPos.y = PlayerPrefs.GetFloat("AllBgPos");
            AllBall_BG.transform.position = Vector3.MoveTowards(AllBall_BG.transform.position, targetPos, 5f * Time.deltaTime);
            if (AllBall_BG.transform.position == targetPos)
            {
                prev = false;
            }
        }


        if (BallClick.BallClicked)
        {
            // The flag is cleared first so each click is handled only once.
            BallClick.BallClicked = false;


            // Balls 0 to 9 need no unlock, so a click selects them at once.
            for (int i = 0; i < 10; i++)
            {
                if (ColliderName == "Ball_" + i)
                {
                    PlayerPrefs.SetInt("BallGroupNo", i);
                    PlayerPrefs.SetInt("BallNo", i);
                    UnlockBallMsg.SetActive(false);
                }
            }

            for (int i = 10; i < BallPrice.Length; i++)
            {
                if (ColliderName == "Ball_" + i)
                {
                    // The group is shown even for a locked ball, but BallNo changes only after the
                    // ball is unlocked or bought.
                    PlayerPrefs.SetInt("BallGroupNo", i);
                    if (PlayerPrefs.GetInt("Unlock_Ball_" + i) == 1)
                    {
                        PlayerPrefs.SetInt("BallNo", i);
                        UnlockBallMsg.SetActive(false);
                    }
                    else
                    {
                        // Buying costs 400 coins and sets the ball's unlock flag for good; with
                        // fewer coins, the unlock message appears and nothing is spent.
                        if (PlayerPrefs.GetInt("TotalCoins") >= 400)
                        {
                            PlayerPrefs.SetInt("TotalCoins", PlayerPrefs.GetInt("TotalCoins") - 400);
                            PlayerPrefs.SetInt("Unlock_Ball_" + i, 1);
                            PlayerPrefs.SetInt("BallNo", i);
                            UnlockBallMsg.SetActive(false);
                        }
                        else
                        {
                            UnlockBallMsg.SetActive(true);
                        }
                    }
                }
            }
        }
    }
}
