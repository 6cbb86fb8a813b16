/*
 * Moves a hurdle backward at the shared runner speed and plays the Huddle_7 clip once, when it is
 * within 50 units ahead of the player on z. This one is destroyed sooner than most, as soon as z
 * drops below -10.
 */
using UnityEngine;

public class Huddle_7_Anim : MonoBehaviour
{
    Transform Player;
    bool playAnim;
    RunnerSpeedManager RSM;
    RunnerScoreManager RScoreM;
    bool ScorePlus;
    Animation anim;
    // Start is called before the first frame update
    void Start()
    {
        Player = GameObject.FindGameObjectWithTag("RunnerPlayer").transform;
        playAnim = false;
        RSM = FindObjectOfType<RunnerSpeedManager>();
        RScoreM = FindObjectOfType<RunnerScoreManager>();
        ScorePlus = true;
        anim = transform.GetComponent<Animation>();
    }

    // Update is called once per frame
    void Update()
    {
        transform.Translate(Vector3.back * RSM.SpeedManager * Time.deltaTime);
        if(transform.position.z < -10)
        {
            Destroy(this.gameObject);
        }
        if (transform.position.z < (Player.transform.position.z + 50))
        {
            if(playAnim == false)
            {
                // Latching the flag first means the clip starts only once, not on every frame in
                // range.
                playAnim = true;
                anim.Play("Huddle_7");
            }
        }
    }
}
