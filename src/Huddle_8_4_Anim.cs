/*
 * Scrolls a hurdle backward along its own z axis each frame at RunnerSpeedManager's speed,
 * destroys it past z -10, and plays its clip once when it comes within 60 units of the player.
 */
using UnityEngine;

public class Huddle_8_4_Anim : MonoBehaviour {

	Transform Player;
	bool playAnim;

	RunnerSpeedManager RSM;
	RunnerScoreManager RScoreM;
	bool ScorePlus;
	Animation anim;

	// Use this for initialization
	void Start () {

		Player = GameObject.FindGameObjectWithTag ("RunnerPlayer").transform;
		playAnim = false;

		RSM = FindObjectOfType<RunnerSpeedManager> ();
		RScoreM = FindObjectOfType<RunnerScoreManager> ();
		ScorePlus = true;
		anim = GetComponent<Animation> ();

	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate (Vector3.back * RSM.SpeedManager * Time.deltaTime);
		if (transform.position.z < -10) {
			Destroy (gameObject);
		}
		// playAnim latches, so with the player at z 0 the clip starts once, below z 60.
		if (transform.position.z < Player.transform.position.z+60f && !playAnim) {
			playAnim = true;
			anim.Play("Huddle_8_4");
		}
	}
	
}
