/*
 * Turns the chosen difficulty into the static speed value. The mode buttons store a mode name and
 * close the panel. While a round is playing, Update maps that name to a speed every frame: easy
 * gives 2, medium 4, hard 6, custom the slider value times 10, and any other name 6. The slider
 * label shows the value as a whole percentage, so 0.35 reads "35 %".
 */
using UnityEngine;
using UnityEngine.UI;

public class MazeGameModeManager : MonoBehaviour 
{
    public string GameMode;
    MazeGameManager MGM;
    MazeCompBallManager MCBM;
    float CustomValue;
    public GameObject SliderObject,GameModePanel,PlayButton;
    Slider slider;
    public Text sliderText;
    public static float speed = 2f;

    void Start()
    {
        MGM = FindObjectOfType<MazeGameManager>();
        MCBM = FindObjectOfType<MazeCompBallManager>();
        slider = SliderObject.GetComponent<Slider>();
        SliderObject.SetActive(false);
        PlayButton.SetActive(false);
    }
    void Update()
    {
        sliderText.text = string.Empty + (slider.value * 100).ToString("0")+" %";
        if(MGM.GamePlay)
        {
            if(GameMode == "easy")
            {
                speed = 2f;
            }
            else if(GameMode == "medium")
            {
                speed = 4f;
            }
            else if(GameMode == "hard")
            {
                speed = 6f;
            }
            else if(GameMode == "custom")
            {
                speed = slider.value * 10f;
            }
            else
            {
                speed = 6f;
            }
        }
    }
	public void EASY()
    {
        GameMode = "easy";
        SliderObject.SetActive(false);
        PlayButton.SetActive(false);
        GameModePanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void MEDIUM()
    {
        GameMode = "medium";
        SliderObject.SetActive(false);
        PlayButton.SetActive(false);
        GameModePanel.SetActive(false);
        Time.timeScale = 1;
    }
    public void HARD()
    {
        GameMode = "hard";
        SliderObject.SetActive(false);
        PlayButton.SetActive(false);
        GameModePanel.SetActive(false);
        Time.timeScale = 1;
    }
    /// <summary>
    /// Custom mode keeps the mode panel open and only reveals the slider and its play button. PLAY
    /// then closes all of them and resumes time.
    /// </summary>
    public void CUSTOM()
    {
        GameMode = "custom";
        SliderObject.SetActive(true);
        PlayButton.SetActive(true);
    }
    public void PLAY()
    {
        SliderObject.SetActive(false);
        GameModePanel.SetActive(false);
        PlayButton.SetActive(false);
        Time.timeScale = 1;
    }
}
