/*
 * Obstacle with no movement of its own. When the player touches it while GameOver is false, it
 * spawns a particle effect at the player and hides the player's mesh. It also stops scrolling by
 * setting the shared speed to zero, sets GameOver and takes one heart.
 */
using UnityEngine;

public class RunnerHuddleCollision : MonoBehaviour {

	public GameObject Particle;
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

	}

	void OnTriggerEnter(Collider other){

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
