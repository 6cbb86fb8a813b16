/*
 * Obstacle that scrolls back along its local z at the shared speed and is destroyed once past
 * world z -30. Touching the player while the run is live spawns a particle effect, hides the
 * player mesh, sets the speed to zero, sets GameOver and removes one heart.
 */
using UnityEngine;

public class RunnerMoveHuddle : MonoBehaviour {

	public GameObject Particle;
	private RunnerSpeedManager RSM;
	private RunnerScoreManager RScoreM;
	private RunnerGameManager RGM;
	private bool ScorePlus;

	// Use this for initialization
	void Start () {
		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
		RGM = FindObjectOfType<RunnerGameManager> ();
		ScorePlus = true;
	}
	
	// Update is called once per frame
	void Update () {
		transform.Translate (Vector3.back *(RSM.SpeedManager) * Time.deltaTime);
		if (transform.position.z < -30) {
			Destroy (gameObject);
		}
		if (transform.position.z < 0 && ScorePlus == true) {
		}
	}

	void OnTriggerEnter(Collider other){

		// Checking GameOver means a second hit in the same run takes no further heart.
		if (other.gameObject.tag == "RunnerPlayer" && RGM.GameOver == false) {
			GameObject particle = Instantiate (Particle, other.gameObject.transform.position, Particle.transform.rotation);
			Destroy (particle, 1);
			other.gameObject.GetComponent<MeshRenderer> ().enabled = false;
			RSM.SpeedManager = 0;
			RGM.GameOver = true;
			RScoreM.HeartValue -= 1;

		}
	}
}
