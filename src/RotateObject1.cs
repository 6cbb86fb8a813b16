/*
 * Spins its object every frame about its local x, y and z axes. The turn does not depend on any
 * RunnerSpeedManager value.
 */
using UnityEngine;

public class RotateObject1 : MonoBehaviour {

	public float speed_x;
	public float speed_y;
	public float speed_z;

	RunnerSpeedManager RSM;
	RunnerGameManager RGM;
	RunnerScoreManager RScoreM;

	// Use this for initialization
	void Start () {
		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RGM = FindObjectOfType<RunnerGameManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
	}
	
	// Update is called once per frame
	void Update () {
		// Time.deltaTime makes each speed degrees per second, so a speed_y of 90 gives a quarter
		// turn each second.
		transform.Rotate (Vector3.right * speed_x * Time.deltaTime);
		transform.Rotate (Vector3.up * speed_y * Time.deltaTime);
		transform.Rotate (Vector3.forward * speed_z * Time.deltaTime);
	}
}
