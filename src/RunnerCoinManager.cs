using UnityEngine;

public class RunnerCoinManager : MonoBehaviour {

	RunnerSpeedManager RSM;
	RunnerScoreManager RScoreM;
	bool collide;

	public GameObject CoinSound;

	// Use this for initialization
	void Start () {
		collide = false;
		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		// A collected coin stops scrolling so it can fly toward the counter instead.
		if(!collide){
			transform.Translate (Vector3.back * RSM.SpeedManager * Time.deltaTime);
		}
		if (transform.position.z < -10) {
			Destroy (gameObject);
		}

		if (collide) {

			// Fixed world point the coin flies to, at 7 units per second.
			Vector3 posTo = new Vector3 (-0.7f, 7f, 0f);
			transform.position = Vector3.MoveTowards (transform.position, posTo, 7f * Time.deltaTime);

			if (transform.localScale.x > 0.35f) {
				// Shrinks by 0.01 per frame, not per second, until x scale reaches 0.35.
				transform.localScale -= new Vector3 (0.01f, 0.01f, 0.01f);
			}
				

			// MoveTowards lands exactly on the target, so equality ends the flight; disabling
			// this script stops further movement, scrolling included.
			if (transform.position == posTo) {
				enabled = false;
				Destroy (gameObject, 0.5f);

			}


		}

	}



	void OnTriggerEnter(Collider other)
	{
		if (other.gameObject.tag == "RunnerPlayer") {


			GameObject coinSound = Instantiate (CoinSound, transform.position, transform.rotation);
			Destroy (coinSound, 1f);
			collide = true;
			// Disabling the collider stops a second trigger from counting the same coin twice.
			GetComponent<SphereCollider>().enabled = false;
			RScoreM.CoinValue ++;

		}
	}
}
