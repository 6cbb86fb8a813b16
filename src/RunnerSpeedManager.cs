using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Holds the shared speed. It starts at zero, which the score manager treats as stopped.
/// </summary>
public class RunnerSpeedManager : MonoBehaviour {

    public float SpeedManager;
    public GameObject GameoverPanel;
    private RunnerGameManager RGM;


    // Use this for initialization
    void Start () {
        SpeedManager = 0;
        GameoverPanel.SetActive(false);
        RGM = FindObjectOfType(typeof(RunnerGameManager)) as RunnerGameManager;

    }

    // Update is called once per frame
    void Update () {

    }
}
