/*
 * Drives the runner scene's UI and session flow. Start hides the in-game HUD and shows the
 * tap-to-play panel only on a session's first load; on later loads it starts play automatically
 * after one second. Both start paths set the shared RunnerSpeedManager speed to 50. Button
 * handlers switch between the play, pause, ball-picker and game-over panels, reload or leave the
 * scene, and swap a day or night look by recoloring three materials, the camera background, the
 * fog and the hole sprite. Theme and difficulty are saved in PlayerPrefs, and Update keeps the
 * theme buttons matched to the saved theme.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.SceneManagement;
using GoogleMobileAds.Api;
using System.Collections.Generic;
using StartApp;

public class RunnerGameManager : MonoBehaviour {

	public GameObject MenuItem;
	public GameObject Score;
	public GameObject ScoreShadow;
	public GameObject GamePlayPanel;
	public GameObject GameOverPanel;
	public GameObject BallPanel;
	public GameObject BallPanelCanvas;
	/// <summary>
	/// Set true by PLAY or RestartGame once running; only Start sets it back to false.
	/// </summary>
	public bool GamePlay;
	private RunnerSpeedManager RSM;
	/// <summary>
	/// GamePlayBall and GameOverBall record which screen opened the ball picker, so
	/// SELECT_BALL_BACK can return to that panel.
	/// </summary>
	public bool GamePlayBall;
	public bool GameOverBall;
	/// <summary>
	/// The hole and obstacle scripts set this on the player's first hit and check it, so a run
	/// loses only one heart.
	/// </summary>
	public bool GameOver;
	public GameObject ButtonClick;
	public GameObject HandAnim;
	public GameObject RunnerGameMode;
	public GameObject RunnerHole;
	public GameObject PauseButton;
	public GameObject PauseSubPanel;

	/// <summary>
	/// Material assets shared by every object that uses them; Start reapplies the saved theme to
	/// them on each load.
	/// </summary>
	public Material Surface_1,Surface_2,Surface_3;
	public GameObject SunButton,StarMoonButton;
	public GameObject GO_SunButton,GO_StarMoonButton;
	public GameObject CameraBG;

	string subject = "Rolling Balls 3D";
	string body = "https://play.google.com/store/apps/details?id=com.example.rollingballs3d";

	public GameObject UnlockBallMsg;

	private GoogleAdMobAds GAMA;

	UnityAdsExample UAE = new UnityAdsExample();

	/// <summary>
	/// Static, so it survives the reload done by RETRY. It is 1 on the first load from the menu,
	/// grows by one per retry, and MAIN_MENU resets it to 0.
	/// </summary>
	private static int GamePlayCounter = 0;

	// Use this for initialization
	void Start () {
		GAMA = FindObjectOfType<GoogleAdMobAds> ();
		GamePlayCounter += 1;

		MenuItem.SetActive (false);
		Score.SetActive (false);
		ScoreShadow.SetActive (false);
		GamePlay = false;

		RSM = FindObjectOfType<RunnerSpeedManager> ();

		// Example: entering from the menu gives 1, so the panel and hand hint wait for a tap;
		// after RETRY it is 2, so RestartGame starts play after one second.
		if (GamePlayCounter <= 1) {
			GamePlayPanel.SetActive (true);
			HandAnim.SetActive (true);
		} else {
			GamePlayPanel.SetActive (false);
			StartCoroutine (RestartGame (1f));
		}

		// Any saved value other than Night, including an unset key, gives the day look.
		if (PlayerPrefs.GetString ("Theme") == "Night") {
			Surface_1.color = Color.black;
			Surface_2.color = Color.black;
			Surface_3.color = Color.black;
			CameraBG.GetComponent<Camera> ().backgroundColor = Color.black;
			RenderSettings.fogColor = Color.black;
			RenderSettings.fog = true;
			RunnerHole.GetComponent<SpriteRenderer> ().color = Color.white;
		} else {
			Surface_1.color = Color.white;
			Surface_2.color = Color.white;
			Surface_3.color = Color.white;
			CameraBG.GetComponent<Camera> ().backgroundColor = Color.white;
			RenderSettings.fogColor = Color.white;
			RenderSettings.fog = true;
			RunnerHole.GetComponent<SpriteRenderer> ().color = Color.black;
		}
	}
	
	// Update is called once per frame
	void Update () {
		// Runs every frame, so both the in-game and game-over toggles always offer the theme
		// opposite to the saved one.
		if (PlayerPrefs.GetString ("Theme") == "Night") {
			SunButton.SetActive (true);
			StarMoonButton.SetActive (false);
			GO_SunButton.SetActive (true);
			GO_StarMoonButton.SetActive (false);
		} else {
			SunButton.SetActive (false);
			StarMoonButton.SetActive (true);
			GO_SunButton.SetActive (false);
			GO_StarMoonButton.SetActive (true);
		}
	}

	/// <summary>
	/// WaitForSeconds counts scaled time, so this only finishes while timeScale is above 0; RETRY
	/// sets it to 1 before reloading.
	/// </summary>
	public IEnumerator RestartGame(float waitTime)
	{
		yield return new WaitForSeconds (waitTime);

		GamePlay = true;
		GamePlayPanel.SetActive (false);
		MenuItem.SetActive (true);
		Score.SetActive (true);
		ScoreShadow.SetActive (true);
		PauseButton.SetActive (true);
		PauseSubPanel.SetActive (false);
		// Every mover multiplies this speed by deltaTime; the obstacle and hole scripts set it to
		// 0 to stop the world.
		RSM.SpeedManager = 50f;

	}

	/// <summary>
	/// Tap-to-play handler; it also sets timeScale back to 1, so play resumes even if a pause left
	/// it at 0.
	/// </summary>
	public void PLAY()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		GamePlay = true;
		GamePlayPanel.SetActive (false);
		MenuItem.SetActive (true);
		Score.SetActive (true);
		ScoreShadow.SetActive (true);
		HandAnim.SetActive (false);
		Time.timeScale = 1;
		PauseButton.SetActive (true);
		PauseSubPanel.SetActive (false);
		RSM.SpeedManager = 50f;
	}	

	public void RETRY()
	{
		
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Time.timeScale = 1;
		// GetInt returns 0 for an unset key, so ads show unless AdsFreeVersion was saved as
		// non-zero.
		if (PlayerPrefs.GetInt ("AdsFreeVersion") == 0) {
			StartAppWrapper.loadAd ();
			StartAppWrapper.showAd ();
		}

		// The reload rebuilds the scene; GamePlayCounter is static and carries over, so the new
		// Start skips the tap panel.
		SceneManager.LoadScene ("RunnerGamePlay");
	}


	/// <summary>
	/// Opens the ball picker from the play panel. It switches the main camera to orthographic and
	/// moves it to x 0, y 15, and it hides the HUD.
	/// </summary>
	public void SELECT_BALL_GAME_PLAY()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		GamePlayBall = true;
		Camera.main.orthographic = true;
		Vector3 p = Camera.main.transform.position;
		p.x = 0;
		p.y = 15;
		Camera.main.transform.position = p;
		GameOverPanel.SetActive (false);
		BallPanel.SetActive (true);
		BallPanelCanvas.SetActive (true);
		MenuItem.SetActive (false);
		Score.SetActive (false);
		ScoreShadow.SetActive (false);
		if (GamePlayCounter <= 1) {
			GamePlayPanel.SetActive (false);
			HandAnim.SetActive (false);
		}

		// Each opening of the picker sets BallGroupNo to the currently saved BallNo.
		PlayerPrefs.SetInt ("BallGroupNo", PlayerPrefs.GetInt ("BallNo"));
	}

	/// <summary>
	/// Same steps as SELECT_BALL_GAME_PLAY, but it sets GameOverBall, so going back reopens
	/// GameOverPanel.
	/// </summary>
	public void SELECT_BALL_GAME_OVER()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		GameOverBall = true;
		Camera.main.orthographic = true;
		Vector3 p = Camera.main.transform.position;
		p.x = 0;
		p.y = 15;
		Camera.main.transform.position = p;
		GameOverPanel.SetActive (false);
		BallPanel.SetActive (true);
		BallPanelCanvas.SetActive (true);
		MenuItem.SetActive (false);
		Score.SetActive (false);
		ScoreShadow.SetActive (false);
		if (GamePlayCounter <= 1) {
			GamePlayPanel.SetActive (false);
			HandAnim.SetActive (false);
		}

		PlayerPrefs.SetInt ("BallGroupNo", PlayerPrefs.GetInt ("BallNo"));
	}

	/// <summary>
	/// Restores the perspective camera at y 4.5, keeping the picker's x of 0. It reopens whichever
	/// panel opened the picker. The HUD returns only when the picker came from game over, because
	/// GamePlayBall is still true when opened from the play panel.
	/// </summary>
	public void SELECT_BALL_BACK()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Camera.main.orthographic = false;
		Vector3 p = Camera.main.transform.position;
		p.y = 4.5f;
		Camera.main.transform.position = p;
		GameOverPanel.SetActive (false);
		BallPanel.SetActive (false);
		BallPanelCanvas.SetActive (false);
		MenuItem.SetActive (!GamePlayBall);
		Score.SetActive (!GamePlayBall);
		ScoreShadow.SetActive (!GamePlayBall);
		if (GamePlayBall == true) {
			GamePlayBall = false;
			GamePlayPanel.SetActive (true);
		}
		if (GameOverBall == true) {
			GameOverBall = false;
			GameOverPanel.SetActive (true);
		}
		UnlockBallMsg.SetActive (false);
	}

	public void MAIN_MENU()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Time.timeScale = 1;
		// With the counter back at 0, the next runner load counts as a first load and shows the
		// tap-to-play panel again.
		GamePlayCounter = 0;
		SceneManager.LoadScene ("MainMenu");
	}

	public void MORE_GAMES ()
	{
		Application.OpenURL ("https://play.google.com/store/apps/developer?id=Example+Developer");
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);

	}

	/// <summary>
	/// Day theme from the in-game toggle. GO_SUN and GO_STAR_MOON do the same from the game-over
	/// panel, each switching only its own pair of buttons; Update syncs the other pair on the next
	/// frame.
	/// </summary>
	public void SUN ()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Surface_1.color = Color.white;
		Surface_2.color = Color.white;
		Surface_3.color = Color.white;

		CameraBG.GetComponent<Camera> ().backgroundColor = Color.white;
		RenderSettings.fogColor = Color.white;
		RenderSettings.fog = true;
		RunnerHole.GetComponent<SpriteRenderer> ().color = Color.black;
		SunButton.SetActive (false);
		StarMoonButton.SetActive (true);
		// Saved so that Start and Update apply the same theme after a reload.
		PlayerPrefs.SetString ("Theme","Day");
	}

	public void STAR_MOON ()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Surface_1.color = Color.black;
		Surface_2.color = Color.black;
		Surface_3.color = Color.black;

		CameraBG.GetComponent<Camera> ().backgroundColor = Color.black;
		RenderSettings.fogColor = Color.black;
		RenderSettings.fog = true;
		RunnerHole.GetComponent<SpriteRenderer> ().color = Color.white;
		SunButton.SetActive (true);
		StarMoonButton.SetActive (false);
		PlayerPrefs.SetString ("Theme","Night");
	}
	public void GO_SUN ()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Surface_1.color = Color.white;
		Surface_2.color = Color.white;
		Surface_3.color = Color.white;

		CameraBG.GetComponent<Camera> ().backgroundColor = Color.white;
		RenderSettings.fogColor = Color.white;
		RenderSettings.fog = true;
		RunnerHole.GetComponent<SpriteRenderer> ().color = Color.black;
		GO_SunButton.SetActive (false);
		GO_StarMoonButton.SetActive (true);
		PlayerPrefs.SetString ("Theme","Day");
	}

	public void GO_STAR_MOON ()
	{
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		Surface_1.color = Color.black;
		Surface_2.color = Color.black;
		Surface_3.color = Color.black;

		CameraBG.GetComponent<Camera> ().backgroundColor = Color.black;
		RenderSettings.fogColor = Color.black;
		RenderSettings.fog = true;
		RunnerHole.GetComponent<SpriteRenderer> ().color = Color.white;
		GO_SunButton.SetActive (true);
		GO_StarMoonButton.SetActive (false);
		PlayerPrefs.SetString ("Theme","Night");
	}

	/// <summary>
	/// Builds an Android ACTION_SEND text intent from the subject and body fields and starts it
	/// from Unity's current activity, so it needs the Android player.
	/// </summary>
	public void SHARE(){
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		AndroidJavaClass intentClass =new AndroidJavaClass("android.content.Intent");
		AndroidJavaObject intentObject = new AndroidJavaObject("android.content.Intent");
		intentObject.Call<AndroidJavaObject>("setAction", intentClass.GetStatic<string>("ACTION_SEND"));
		intentObject.Call<AndroidJavaObject>("setType", "text/plain");
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_SUBJECT"), subject );
		intentObject.Call<AndroidJavaObject>("putExtra", intentClass.GetStatic<string>("EXTRA_TEXT"), body );
		
		AndroidJavaClass player=  new AndroidJavaClass("com.unity3d.player.UnityPlayer"); 
		AndroidJavaObject activity = player.GetStatic<AndroidJavaObject>("currentActivity");
		activity.Call("startActivity", intentObject);
	}

	/// <summary>
	/// Each difficulty button saves its mode name under RunnerGameMode and hides the mode panel.
	/// </summary>
	public void EASY(){
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		RunnerGameMode.SetActive (false);
		PlayerPrefs.SetString ("RunnerGameMode","Easy");
	}

	public void MEDIUM(){
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		RunnerGameMode.SetActive (false);
		PlayerPrefs.SetString ("RunnerGameMode","Medium");
	}

	public void HARD(){
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		RunnerGameMode.SetActive (false);
		PlayerPrefs.SetString ("RunnerGameMode","Hard");

	}

	/// <summary>
	/// A timeScale of 0 makes Time.deltaTime 0, so every scrolling object stops; PLAY and RETRY set
	/// it back to 1.
	/// </summary>
	public void PAUSE(){
		GameObject ButtonClick_New = Instantiate (ButtonClick, this.transform.position, this.transform.rotation);
		Destroy (ButtonClick_New, 0.5f);
		PauseButton.SetActive (false);
		PauseSubPanel.SetActive (true);
		Time.timeScale = 0;
		if (PlayerPrefs.GetInt ("AdsFreeVersion") == 0) {
			UAE.ShowAd ();
		}
	}

}
