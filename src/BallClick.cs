using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Click handler for menu balls; name and flag are read by SelectBallManager.
/// </summary>
public class BallClick : MonoBehaviour
{
    SelectBallManager SBM;
    /// <summary>
    /// Static, so the click signal is shared by every BallClick and reset whenever any of them
    /// starts.
    /// </summary>
    public static bool BallClicked;
    // Start is called before the first frame update
    void Start()
    {
        SBM = FindObjectOfType<SelectBallManager>();
        BallClicked = false;
    }

    void OnMouseUp()//Check whether Player Click On SubMenuBall
    {
        
        SBM.ColliderName = transform.gameObject.name;//Save Name 
        BallClicked = true;//Signal For Select Levels
        if(SBM.ColliderName == "NextButton")
        {
            // The next and prev flags stop repeated clicks from changing the saved page counter
            // again until they are cleared.
            if(SBM.next == false)
            {
                SBM.next = true;//Next Ball Showing
                // NextPrevCounter persists across sessions and has no bound here, so it can go
                // negative through Prev.
                PlayerPrefs.SetInt("NextPrevCounter", PlayerPrefs.GetInt("NextPrevCounter") + 1);//Save Next
            }
        }
        if (SBM.ColliderName == "PrevButton")
        {
            if (SBM.prev == false)
            {
                SBM.prev = true;//Prev Ball Showing
                PlayerPrefs.SetInt("NextPrevCounter", PlayerPrefs.GetInt("NextPrevCounter") - 1);//Save Prev
            }
        }
    }
}
