/*
 * Scrolls a diamond pickup back along its local z at the shared RunnerSpeedManager speed and
 * removes it once its world z drops below -10. When the RunnerPlayer-tagged object touches it, it
 * plays the sound prefab and adds one to DiamondValue. It then flies at 7 units per second to
 * (-1.8, 7.7, 0), shrinking by 0.01 per frame down to about 0.3 scale.
 */
using UnityEngine;

public class RunnerDiamondManager : MonoBehaviour {
	private RunnerSpeedManager RSM;
	private RunnerScoreManager RScoreM;
	private bool collide;
	public GameObject DimondSound;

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
			Vector3 target = new Vector3 (-1.8f, 7.7f, 0);
			transform.position = Vector3.MoveTowards (transform.position, target, 7* Time.deltaTime);
			if (transform.localScale.x > 0.3f) {
				transform.localScale -= new Vector3 (0.01f, 0.01f, 0.01f);
			}
			if (transform.position == target) {
				enabled = false;
				Destroy (gameObject, 0.5f);
			}

		}

	}


	void OnTriggerEnter(Collider other){
		if (other.gameObject.tag == "RunnerPlayer") {
			GameObject DiamondSoundObject = Instantiate(DimondSound, transform.position, transform.rotation);
			Destroy (DiamondSoundObject, 1f);
			collide = true;
			// Turning the collider off means each pickup counts only once.
			transform.GetComponent<SphereCollider> ().enabled = false;
			RScoreM.DiamondValue += 1;
		}
	}
}
