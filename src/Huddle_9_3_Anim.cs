/*
 * Scrolls a hurdle backward each frame at RunnerSpeedManager's speed and destroys it past z -10.
 * It starts the "_0" clip right away, then switches to the main clip once it comes within 50 units
 * of the player.
 */
using UnityEngine;

public class Huddle_9_3_Anim : MonoBehaviour {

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
		anim.Play ("Huddle_9_3_0");
	}
	
	// Update is called once per frame
	void Update () {

		transform.Translate (Vector3.back * RSM.SpeedManager * Time.deltaTime);
		if (transform.position.z < -10) {
			Destroy (gameObject);
		}
		// playAnim latches, so a player at z 0 fires the clip once, below z 50.
		if (transform.position.z < Player.transform.position.z+50f && !playAnim) {
			playAnim = true;
			anim.Play("Huddle_9_3");
		}
	}
	
}
