/*
 * Scrolls a heart pickup back along its local z at the shared speed and removes it below world z
 * -10. When the player touches it, it plays a sound, turns off its sphere collider so it counts
 * once, and adds one to HeartValue. It then moves at 7 units per second toward (-2.7, 7.7, 0),
 * shrinking by 0.002 per frame down to about 0.085 scale.
 */
using UnityEngine;

public class RunnerLifeManager : MonoBehaviour {
	private RunnerSpeedManager RSM;
	private RunnerScoreManager RScoreM;
	private bool collide;
	public GameObject HeartSound;
	
	// Use this for initialization
	void Start () {
		collide = false;
		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
		
	}
	
	// Update is called once per frame
	void Update () {
		if (collide == false) {
			transform.Translate (Vector3.back*(RSM.SpeedManager) * Time.deltaTime);
		} 

		if (transform.position.z < -10) {
			Destroy (gameObject);
		}

		if (collide == true) {
			Vector3 target = new Vector3 (-2.7f, 7.7f, 0);
			transform.position = Vector3.MoveTowards (transform.position, target, 7* Time.deltaTime);
			if (transform.localScale.x > 0.085f) {
				transform.localScale -= new Vector3 (0.002f, 0.002f, 0.002f);
			}
			if (transform.position == target) {
				collide = false;
				Destroy (gameObject, 0.5f);
			}
			
		}
		
	}
	
	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "RunnerPlayer") {
			GameObject HeartSoundObject = Instantiate(HeartSound, transform.position, transform.rotation);
			Destroy (HeartSoundObject, 1f);
			collide = true;
			transform.GetComponent<SphereCollider> ().enabled = false;
			// Adds one heart; the hole and obstacle scripts each take one away on a hit.
			RScoreM.HeartValue += 1;
		}
	}
}
