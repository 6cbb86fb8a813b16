/*
 * Drives a moving hole on the rolling board and counts the player balls that fall into it. While
 * RollingGamePlayManager reports the level unfinished, Update walks the hole toward a random
 * target at the manager's SpeedManager rate and picks a new target on arrival. The trigger
 * callbacks capture white and red balls and tug anything inside toward the centre.
 * WhiteBallCounter and RedBallCounter are public, so the tallies can be read from outside.
 */
using UnityEngine;

public class RollingHoleManager_2 : MonoBehaviour
{
    public int WhiteBallCounter;//A counter for White Ball
    public int RedBallCounter;//A counter for Red Ball
    Vector3 tempPos;
    RollingGamePlayManager RGPM;
    public GameObject WhiteBallSound;
    public GameObject RedBallSound;
    // Start is called before the first frame update
    void Start()
    {
        RGPM = FindObjectOfType<RollingGamePlayManager>();

        // Targets lie in x -5 to 5 and z -9.5 to 9.5, always at height 1.
        tempPos = new Vector3(Random.Range(-5f, 5f), 1, Random.Range(-9.5f, 9.5f));
    }

    // Update is called once per frame
    void Update()
    {
        if (RGPM.LevelCompleted == false)
        {
            transform.position = Vector3.MoveTowards(transform.position, tempPos, RGPM.SpeedManager * Time.deltaTime);

            // MoveTowards lands exactly on the target once the remaining distance fits within one
            // step, so this exact comparison does succeed.
            if (transform.position == tempPos)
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
            // Switching the collider off and freezing the position stop the ball from moving or
            // being counted again during the 2 seconds before it is destroyed.
            other.gameObject.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            Destroy(other.gameObject, 2);
            WhiteBallCounter += 1;
            GameObject Sound;
            Sound = Instantiate(WhiteBallSound, transform.position, transform.rotation);
            Destroy(Sound, 0.5f);
        }

        if (other.gameObject.tag == "PlayerRedBall")
        {
            other.gameObject.GetComponent<Animation>().Play("PlayerBall");
            other.gameObject.GetComponent<SphereCollider>().enabled = false;
            other.gameObject.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezePosition;
            Destroy(other.gameObject, 2);
            RedBallCounter += 1;
            GameObject Sound;
            Sound = Instantiate(RedBallSound, transform.position, transform.rotation);
            Destroy(Sound, 0.5f);
        }
    }
    void OnTriggerStay(Collider other)
    {
        Vector3 tempPlayerBallPos;
        tempPlayerBallPos = transform.position;
        tempPlayerBallPos.y = 1;
        other.gameObject.transform.position = Vector3.MoveTowards(other.gameObject.transform.position, tempPlayerBallPos, 10 * Time.deltaTime);
    }
    //Create New Temp Position
    public void NewTempPos()
    {
        tempPos = new Vector3(Random.Range(-5f, 5f), 1, Random.Range(-9.5f, 9.5f));
    }
}
