/*
 * Scrolls a wall or surface back along its local z at the shared speed on each physics step.
 */
using UnityEngine;

public class RunnerMoveWallSurface : MonoBehaviour {

	private RunnerSpeedManager RSM;
	// Use this for initialization
	void Start () {
		RSM = FindObjectOfType<RunnerSpeedManager> ();
	}

	void FixedUpdate () {
		transform.Translate (Vector3.back*(RSM.SpeedManager) * Time.deltaTime);
	}
}
