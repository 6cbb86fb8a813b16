using UnityEngine;

public class RotateObject : MonoBehaviour {

	public float speed_x;
	public float speed_y;
	public float speed_z;

	RunnerSpeedManager RSM;

	// Use this for initialization
	void Start () {
		RSM = FindObjectOfType<RunnerSpeedManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Spinning stops whenever the runner speed is zero or below, so decorations freeze with
		// the scroll.
		if (RSM.SpeedManager > 0f) {
			// Speeds are degrees per second, applied axis by axis in x, y, z order.
			transform.Rotate (Vector3.right * speed_x * Time.deltaTime);
			transform.Rotate (Vector3.up * speed_y * Time.deltaTime);
			transform.Rotate (Vector3.forward * speed_z * Time.deltaTime);
		}
	}

}
