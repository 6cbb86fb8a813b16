/*
 * Scrolls a hole along its local down axis at the shared speed and removes it below world z -10.
 * The player's first touch while the game is running ends the run, takes one heart and sets the
 * speed to zero.
 */
using UnityEngine;

public class RunnerHoleManager : MonoBehaviour {

	private RunnerSpeedManager RSM;
	private RunnerScoreManager RScoreM;
	private RunnerGameManager RGM;

	// Use this for initialization
	void Start () {
		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
		RGM = FindObjectOfType<RunnerGameManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.down*(RSM.SpeedManager) * Time.deltaTime);
		if (transform.position.z < -10) {
			Destroy (gameObject);
		}
		
	}

	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "RunnerPlayer" && RGM.GameOver == false) {
			RGM.GameOver = true;
			RScoreM.HeartValue -= 1;
			RSM.SpeedManager = 0;
		}
	}
	void OnTriggerStay(Collider other){
	}

}
