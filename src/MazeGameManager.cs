/*
 * Runs the maze scene's menus and round flow: which panels are visible, the GamePlay flag, pausing
 * through Time.timeScale, and scene reloads. Player movement and the hole's timers read GamePlay
 * every frame. Static fields carry state across reloads: MainMenuManager.MazeCounter decides
 * whether level selection is shown, and MazeLevelManager.IsPressed tells the level manager to
 * activate the chosen level object. Each button handler first spawns a click sound object that is
 * destroyed after half a second.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
public class MazeGameManager : MonoBehaviour 
{
	public GameObject SelectLevel,GameMode,TapToPlay,Scoreboard,PausePanel,pauseButton;
	public bool GamePlay = false;
	MazeLevelManager MLM;
	public static int LevelNo; 
	MazeScoreboardManager MSBM;
	public GameObject Winner,Looser,ButtonClick;
    GoogleAdMobAds GAMA;
    string subject = "Rolling Balls 3D";
    string body = "https://play.google.com/store/apps/details?id=com.examplegames.rollingballs3d";
	void Start () 
	{
        GAMA = FindObjectOfType<GoogleAdMobAds>();
        MSBM = FindObjectOfType<MazeScoreboardManager>();
		// MazeCounter counts loads of this scene. On the first load (value 1) the level selector
		// is shown; on later loads, for example after RETRY, only the tap-to-play prompt appears.
		// PAUSE_LEVELS resets it to 0, so the next load counts as the first again.
		MainMenuManager.MazeCounter ++;
		if(MainMenuManager.MazeCounter == 1)
		{
			SelectLevel.SetActive(true);
			TapToPlay.SetActive(true);
		}
		else
		{
			SelectLevel.SetActive(false);
			TapToPlay.SetActive(true);
		}
		MLM = FindObjectOfType<MazeLevelManager>();
	}
	void Update()
	{
	}
	/// <summary>
	/// Starting a round only requires GamePlay to be true. Nothing moves and no timer ticks before
	/// this runs.
	/// </summary>
	public void PLAY()
	{
		Winner.SetActive(false);
		Looser.SetActive(false);
		TapToPlay.SetActive(false);
		GamePlay = true;
	}
	public void MAIN_MENU()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		SceneManager.LoadScene("MainMenu");
	}
    public void SHARE()
    {
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
        // Builds an Android send intent with a plain-text subject and body and starts it from the
        // current Unity activity through the Java bridge, so it needs an Android player.
        AndroidJavaClass intentClass = new AndroidJavaClass("android.content.Intent");
        AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
        intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
        intentObject.Call<AndroidJavaObject>("setType", "text/plain");
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject);
        intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body);
        AndroidJavaClass unity = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = unity.GetStatic<AndroidJavaObject>("currentActivity");
        currentActivity.Call("startActivity", intentObject);
    }
	public void NEXT_LEVEL()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		// Advancing to the next level stays in the same scene. Up to level 6, the level number
		// goes up by one, and IsPressed makes MazeLevelManager swap the active level object. Every
		// scoreboard counter is zeroed, including the win counters; the scoreboard will not score
		// a new sink while those counters are non-zero. GamePlay stays false until the player taps
		// to play.
		if(MazeLevelManager.LevelNo < 6)
		{
            MazeLevelManager.LevelNo++;	
			MazeLevelManager.IsPressed = true;
			Scoreboard.SetActive(false);
			MSBM.computerCoinValue = 0;
			MSBM.playerCoinValue = 0;
			MSBM.computerDimondValue = 0;
			MSBM.playerDimondValue = 0;
			MSBM.computerYellowBallValue = 0;
			MSBM.playerYellowBallValue = 0;
			MSBM.computerTimeValue = 0;
			MSBM.playerTimeValue = 0;
			MSBM.computerWinCounter = 0;
			MSBM.playerWinCounter = 0;
			TapToPlay.SetActive(true);
			GamePlay = false;
		}
	}
	public void RETRY()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		// The ad is shown only when the stored flag is 0. GetInt also returns 0 when the key has
		// never been set.
		if(PlayerPrefs.GetInt("AdsFreeVersion") == 0)
		{
		   StartApp.StartAppWrapper.loadAd();
		   StartApp.StartAppWrapper.showAd();
		}
		MazeLevelManager.IsPressed = true;
		SceneManager.LoadScene("MazeGamePlay");
	}
	public void PAUSE()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		// A timeScale of 0 stops WaitForSeconds timers and makes deltaTime-scaled forces zero.
		// PAUSE_PLAY and the reloading handlers set it back to 1. PAUSE_GAMEMODE leaves it at 0,
		// and the game mode buttons set it back to 1.
		Time.timeScale = 0;
		pauseButton.SetActive(false);
		PausePanel.SetActive(true);
	}
	public void PAUSE_PLAY()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		Time.timeScale = 1;
		pauseButton.SetActive(true);
		PausePanel.SetActive(false);
	}
	public void PAUSE_RETRY()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		Time.timeScale = 1;
		MazeLevelManager.IsPressed = true;
		pauseButton.SetActive(true);
		PausePanel.SetActive(false);
		SceneManager.LoadScene("MazeGamePlay");
	}
	public void PAUSE_MAINMENU()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		Time.timeScale = 1;
		SceneManager.LoadScene("MainMenu");
	}
	public void PAUSE_GAMEMODE()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		pauseButton.SetActive(true);
		GameMode.SetActive(true);
		PausePanel.SetActive(false);
	}
	public void PAUSE_LEVELS()
	{
		GameObject ButtonPress = Instantiate(ButtonClick, transform.position, transform.rotation);
		Destroy(ButtonPress,0.5f);
		Time.timeScale = 1;
		MainMenuManager.MazeCounter = 0;
		SceneManager.LoadScene("MazeGamePlay");
	}
}
