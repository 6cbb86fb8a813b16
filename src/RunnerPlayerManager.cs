/*
 * Steers the player sideways toward the pointer while the mouse button is held and the speed value
 * is positive, keeping x within -4 to 4. A camera anchor follows at 30% of the player's x, and a
 * menu object follows the anchor. Each frame, only the ball, trail and destroy-effect entries at
 * the saved "BallNo" index are shown, depending on speed and game-over state. Touching an
 * "Enemy"-tagged collider hides the player and plays the selected ball's destroy animation.
 */
using UnityEngine;

public class RunnerPlayerManager : MonoBehaviour
{
	private Rigidbody rb;

	private RunnerSpeedManager RSM;

	private bool IsPressed;

	private bool PlayAnim;

	private RunnerGameManager RGM;

	public GameObject[] Balls;

	public GameObject[] Trail;

	public GameObject[] BallDestroy;

	public GameObject CameraPos;

	public GameObject MenuItem;

	public GameObject GameOverSound;

	private RunnerScoreManager RScoreM;

	private void Start()
	{
		PlayAnim = false;
		RSM = FindObjectOfType<RunnerSpeedManager>();
		RGM = FindObjectOfType<RunnerGameManager>();
		rb = GetComponent<Rigidbody>();
		RScoreM = FindObjectOfType<RunnerScoreManager>();
	}

	private void Update()
	{
		if (Input.GetMouseButtonDown(0))
		{
			IsPressed = true;
		}
		if (Input.GetMouseButtonUp(0))
		{
			IsPressed = false;
		}
		if (IsPressed && RSM.SpeedManager > 0f)
		{
			// The ray point 10 units from the camera supplies only x; y is pinned to 0.85 and z to
			// 0, and each step moves at most 15 units per second.
			Vector3 point = Camera.main.ScreenPointToRay(Input.mousePosition).GetPoint(10f);
			Vector3 target = new Vector3(point.x, 0.85f, 0f);
			transform.position = Vector3.MoveTowards(transform.position, target, 15f * Time.deltaTime);
		}
	}

	private void LateUpdate()
	{
		// The clamp runs in LateUpdate, after Update has moved the player.
		if (transform.position.x > 4f)
		{
			transform.position = new Vector3(4f, transform.position.y, transform.position.z);
		}
		else if (transform.position.x < -4f)
		{
			transform.position = new Vector3(-4f, transform.position.y, transform.position.z);
		}
		if (RSM.SpeedManager > 0f)
		{
			Vector3 position = CameraPos.transform.position;
			// For example, a player at x = 4 puts the anchor at x = 1.2.
			position.x = transform.position.x * 30f / 100f;
			CameraPos.transform.position = position;
		}
		Vector3 menuPosition = MenuItem.transform.position;
		menuPosition.x = CameraPos.transform.position.x;
		MenuItem.transform.position = menuPosition;
		// Indices 0 to 58 are read, so each array needs at least 59 entries.
		for (int i = 0; i < 59; i++)
		{
			if (PlayerPrefs.GetInt("BallNo") == i && !RGM.GameOver)
			{
				Balls[i].SetActive(true);
				Balls[i].GetComponentInChildren<MeshRenderer>().enabled = true;
				if (RSM.SpeedManager > 0f)
				{
					Trail[i].SetActive(true);
				}
			}
			else
			{
				Balls[i].SetActive(false);
				Balls[i].GetComponentInChildren<MeshRenderer>().enabled = false;
			}
			if (PlayerPrefs.GetInt("BallNo") == i && RSM.SpeedManager > 0f)
			{
				Trail[i].SetActive(true);
			}
			else
			{
				Trail[i].SetActive(false);
			}
			// The destroy effect stays visible only once speed is zero or below and the game is
			// over.
			if (PlayerPrefs.GetInt("BallNo") == i && RSM.SpeedManager <= 0f && RGM.GameOver)
			{
				BallDestroy[i].SetActive(true);
			}
			else
			{
				BallDestroy[i].SetActive(false);
			}
		}
	}

	private void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "Enemy")
		{
			// The collider is disabled below, so later hits skip the sound.
			if (transform.GetComponent<SphereCollider>().enabled)
			{
				GameObject GameOverSoundObject = Instantiate(GameOverSound, transform.position, transform.rotation);
				Destroy(GameOverSoundObject, 1f);
			}
			Balls[PlayerPrefs.GetInt("BallNo")].GetComponentInChildren<MeshRenderer>().enabled = false;
			transform.GetComponent<SphereCollider>().enabled = false;
			transform.GetComponent<MeshRenderer>().enabled = false;
			for (int i = 0; i < 59; i++)
			{
				if (PlayerPrefs.GetInt("BallNo") == i)
				{
					BallDestroy[i].SetActive(true);
					BallDestroy[i].GetComponent<Animation>().Play("BallDestroy");
				}
				else
				{
					BallDestroy[i].SetActive(false);
				}
			}
		}
	}
}
