/*
 * Moves one hole toward random target points on the floor and picks a new target on arrival. Its
 * speed is the manager's SpeedManager times 1 up to level 25, times 2 up to 50 and times 4 above,
 * and it stops while the level is marked completed. A ball tagged white or red entering its
 * trigger is frozen, animated and destroyed after two seconds, and the matching public counter
 * rises. The manager's LateUpdate sums and resets these counters.
 */
using UnityEngine;

public class RollingHoleManager_1 : MonoBehaviour
{
    public int WhiteBallCounter, RedBallCounter;

    Vector3 tempPos;

    RollingGamePlayManager RGPM;

    public GameObject WhiteBallSound, RedBallSound;

    void Start()
    {
        RGPM = FindObjectOfType<RollingGamePlayManager>();
        tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 1.0f, Random.Range(-9.5f, 9.5f));
    }

    void Update()
    {
        if (!RGPM.LevelCompleted)
        {
            if (PlayerPrefs.GetInt("RollingActiveLevel") <= 25)
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, tempPos, RGPM.SpeedManager * Time.deltaTime);
            }
            else if (PlayerPrefs.GetInt("RollingActiveLevel") <= 50)
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, tempPos, RGPM.SpeedManager * 2 * Time.deltaTime);
            }
            else if (PlayerPrefs.GetInt("RollingActiveLevel") > 50)
            {
                this.transform.position = Vector3.MoveTowards(this.transform.position, tempPos, RGPM.SpeedManager * 4 * Time.deltaTime);
            }

            // Exact equality works because MoveTowards returns the target itself once it is within
            // one step.
            if (this.transform.position == tempPos)
            {
                NewTempPos();
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerWhiteBall")
        {
            other.gameObject.GetComponent<Animation>().Play("PlayerBall");
            // With its collider off, the sinking ball raises no further trigger events, so it is
            // counted only once.
            other.gameObject.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            Destroy(other.gameObject, 2.0f);
            WhiteBallCounter++;

            GameObject Sound = Instantiate(WhiteBallSound, this.transform.position, this.transform.rotation);
            Destroy(Sound, 0.5f);
        }

        if (other.gameObject.tag == "PlayerRedBall")
        {
            other.gameObject.GetComponent<Animation>().Play("PlayerBall");
            other.gameObject.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeAll;
            Destroy(other.gameObject, 2.0f);
            RedBallCounter++;

            GameObject Sound = Instantiate(RedBallSound, this.transform.position, this.transform.rotation);
            Destroy(Sound, 0.5f);
        }
    }

    void OnTriggerStay(Collider other)
    {
        // Pulls whatever stays inside the trigger toward the hole's centre at ball height, 1.0,
        // the height at which the balls spawn.
        Vector3 tempPlayerBallPos = this.transform.position;
        tempPlayerBallPos.y = 1.0f;
        other.gameObject.transform.position = Vector3.MoveTowards(other.gameObject.transform.position, tempPlayerBallPos, 10 * Time.deltaTime);
    }

    public void NewTempPos()
    {
        tempPos = new Vector3(Random.Range(-5.0f, 5.0f), 1.0f, Random.Range(-9.5f, 9.5f));
    }
}
