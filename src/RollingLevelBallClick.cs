using UnityEngine;

public class RollingLevelBallClick : MonoBehaviour
{
    RollingLevelManager RLM;
    // Start is called before the first frame update
    void Start()
    {
        RLM = FindObjectOfType<RollingLevelManager>();
    }

    /// <summary>
    /// The ball's object name must be "Level_N", because the level manager matches that name to
    /// pick the level.
    /// </summary>
    public void OnMouseUp()
    {
        //Check Whether Player Click And Select
        RLM.LevelNoName = transform.name;
        RLM.BallClicked = true;
        Debug.Log("TEST");
    }
}
