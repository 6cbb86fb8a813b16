using UnityEngine;

public class ParticleColor : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<ParticleSystem> ().startColor = Color.red;
	}
	
	// Update is called once per frame
	void Update () {


		// Only saved ball numbers 0 to 58 take a colour; any other value keeps the red set at
		// start.
		for (int i = 0; i < 59; i++) {
			if (PlayerPrefs.GetInt ("BallNo") == i) {
				GetComponent<ParticleSystem> ().startColor = GameObject.Find ("BallDistroy ("+i+")").GetComponent<SpriteRenderer> ().color;
			}

			
		}

	}
	
}
