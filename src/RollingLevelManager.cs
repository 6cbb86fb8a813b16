/*
 * Builds the rolling-game level select screen and handles its buttons. Start spawns one numbered
 * ball per unlocked level from the RollingLevel preference, four to a row, and shows star sprites
 * from each StarValue key. It then lifts the holder object to the 20-level page that holds the
 * newest level. Update loads the level reported through BallClicked and LevelNoName by
 * RollingLevelBallClick, and shows or hides Next and Prev. The mode buttons store RollingGameMode,
 * and the paging buttons move the holder by 7.5 units.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

public class RollingLevelManager : MonoBehaviour
{
    public GameObject LevelBall;//A GameObject For Level Ball
    public GameObject GameModePanel;//A GameObject For GameMode Panel
    public bool BallClicked;//Check Whether Player Select Level
    public string LevelNoName = "Level_1";//To Detect How Many Level Player Play
    //Some Ints
    int i;
    int j;
    /// <summary>
    /// Column of the next ball, 0 to 3. Start never resets it, so layout begins from its default of
    /// 0.
    /// </summary>
    int counter;
    //System Float
    float x;
    float y;
    float z;
    /// <summary>
    /// Height of the current row, starting at 4.5 and dropping 1.5 per row.
    /// </summary>
    float TempY;
    //For Static Int
    public static int GameModeCounter;
    public GameObject PrevButton;
    public GameObject PrevButtonShadow;
    public GameObject NextButton;
    public GameObject NextButtonShadow;
    public GameObject RollingLevelManagerPos;
    /// <summary>
    /// RollingLevel divided by 20 as a float, compared against the page counter to decide whether a
    /// further page exists.
    /// </summary>
    float NextPrevValue; //For Next Prev Value
    /// <summary>
    /// Index of the page currently in view, in 7.5-unit steps of the holder.
    /// </summary>
    float NextPrevValueCounter; //For Next Prev Counter
    public GameObject ButtonClick;
    // Start is called before the first frame update
    void Start()
    {
        NextPrevValue =  PlayerPrefs.GetInt("RollingLevel") / 20f;
        BallClicked = false;
        TempY = 4.5f;
        // An unset RollingLevel reads as 0, so at least Level_1 is spawned. RollingLevel 45 gives
        // 46 balls.
        for (i = 0; i < PlayerPrefs.GetInt("RollingLevel") + 1; i++)
        {
            //Spawn SetposBall On Every Possible Postion Like White Ball Red Ball AND OTHER
            if (counter == 0)
            {
                counter += 1;
                x = -2f;
                y = TempY;
                z = 0;
            }
            else if(counter == 1)
            {
                counter += 1;
                x = -0.66f;
                y = TempY;
                z = 0f;
            }
            else if(counter == 2)
            {
                counter += 1;
                x = 0.66f;
                y = TempY;
                z = 0f;
            }
            else if(counter == 3)
            {
                counter += 1;
                x = 2f;
                y = TempY;
                z = 0f;
            }

            Vector3 pos = new Vector3(x, y, z);
            GameObject Ball;
            Ball = Instantiate(LevelBall, pos, Quaternion.identity);
            Ball.name = "Level_" + (i + 1);
            Ball.transform.parent = transform;
            Ball.GetComponentInChildren<TextMesh>().text = "" + (i + 1);
            //Check For How Many Star Player Maintain And Then Assign Stars
            if (PlayerPrefs.GetInt("StarValue" + (i + 1)) > 3)
            {
                // A StarValue above 3 enables only child 2, a value of 2 or 3 enables children 2
                // and 4, and a value of 1 enables 2, 4 and 6. Any other value, including an unset
                // key read as 0, turns all three off.
                Ball.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("StarValue" + (i + 1)) == 2 || PlayerPrefs.GetInt("StarValue" + (i + 1)) == 3)
            {
                Ball.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                Ball.transform.GetChild(4).GetComponent<SpriteRenderer>().enabled = true;
            }
            else if (PlayerPrefs.GetInt("StarValue" + (i + 1)) == 1)
            {
                Ball.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = true;
                Ball.transform.GetChild(4).GetComponent<SpriteRenderer>().enabled = true;
                Ball.transform.GetChild(6).GetComponent<SpriteRenderer>().enabled = true;
            }
            else
            {
                Ball.transform.GetChild(2).GetComponent<SpriteRenderer>().enabled = false;
                Ball.transform.GetChild(4).GetComponent<SpriteRenderer>().enabled = false;
                Ball.transform.GetChild(6).GetComponent<SpriteRenderer>().enabled = false;
            }
            // After the fourth column the row wraps. For example, 46 balls fill 11 full rows plus
            // two more, and the last row sits at y 4.5 - 11 × 1.5 = -12.
            if(counter == 4)
            {
                counter = 0;
                x = -2f;
                TempY -= 1.5f;
                z = 0f;
            }
        }
        Vector3 LevelPos = RollingLevelManagerPos.transform.position;
        int Temp = 0;
        // Integer division picks the page of the newest level. Five rows of 1.5 make 7.5 units per
        // 20 levels, so RollingLevel 45 gives page 2 and lifts the holder by 15.
        Temp = PlayerPrefs.GetInt("RollingLevel") / 20;
        LevelPos.y += 7.5f*Temp;
        RollingLevelManagerPos.transform.position = LevelPos;
        if(RollingLevelManagerPos.transform.position.y > 1)
        {
            NextPrevValueCounter = Temp;
        }
    }

    // Update is called once per frame
    void Update()
    {
        if(BallClicked == true)
        {
            //Save Active Level And Go To Game
            BallClicked = false;
            // If no spawned ball matches LevelNoName, RollingActiveLevel keeps its previous value
            // and the scene still loads.
            for (j = 0; j < PlayerPrefs.GetInt("RollingLevel")+1; j++)
            {
                if (LevelNoName == "Level_" + (j + 1))
                {
                    PlayerPrefs.SetInt("RollingActiveLevel", (j+1));
                }
            }
            SceneManager.LoadScene("RollingGamePlay");
        }

        // With RollingLevel 45, NextPrevValue is 2.25 and the start page is 2, which is above
        // 1.25. So Next stays hidden on that last page while Prev shows.
        if (NextPrevValue > 1 && NextPrevValueCounter <= NextPrevValue - 1)
        {
            NextButton.SetActive(true);
            NextButtonShadow.SetActive(true);
        }
        else
        {
            NextButton.SetActive(false);
            NextButtonShadow.SetActive(false);
        }
        if (NextPrevValueCounter >= 1 && RollingLevelManagerPos.transform.position.y > 1)
        {
            PrevButton.SetActive(true);
            PrevButtonShadow.SetActive(true);
        }
        else
        {
            PrevButton.SetActive(false);
            PrevButtonShadow.SetActive(false);
        }
    }
    public void EASY()//For Easy Button
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        // RollingHoleManager_3 reads this string every frame to choose its speed.
        PlayerPrefs.SetString("RollingGameMode", "easy");
        GameModePanel.SetActive(false);
    }
    public void MEDIUM()//For Medium Button
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        PlayerPrefs.SetString("RollingGameMode", "medium");
        GameModePanel.SetActive(false);
    }
    public void HARD()//For Hard Button
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        PlayerPrefs.SetString("RollingGameMode", "hard");
        GameModePanel.SetActive(false);
    }
    public void BACK()//For Back Button
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        GameModeCounter = 0;
        SceneManager.LoadScene("MainMenu");
    }
    public void NEXT()//If Player Click On Next
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        // No bound is checked here. The Next button is only active while Update finds another
        // page.
        NextPrevValueCounter += 1;
        Vector3 LevelPos = RollingLevelManagerPos.transform.position;
        LevelPos.y += 7.5f;
        RollingLevelManagerPos.transform.position = LevelPos;
    }
    public void PREV()//If Player Click On Prev
    {
        GameObject Click;
        Click = Instantiate(ButtonClick, transform.position, transform.rotation);
        Destroy(Click, 0.5f);
        // The counter stops at 0, but the holder still moves down 7.5 on every call.
        if (NextPrevValueCounter >= 1)
        {
            NextPrevValueCounter -= 1;
        }
        Vector3 LevelPos = RollingLevelManagerPos.transform.position;
        LevelPos.y -= 7.5f;
        RollingLevelManagerPos.transform.position = LevelPos;
    }
}
