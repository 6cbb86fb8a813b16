/*
 * Moves a hole around the rolling board and captures player balls like RollingHoleManager_2, but
 * takes its speed from the RollingGameMode preference rather than the game manager. Easy moves 1
 * unit per second, medium 2 and hard 4. If the stored mode is none of these, the hole stays put.
 * Movement also halts once RollingGamePlayManager reports LevelCompleted.
 */
using UnityEngine;

public class RollingHoleManager_3 : MonoBehaviour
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
        // z stays within the board's -9.5 to 9.5, as for the other holes.
        tempPos = new Vector3(Random.Range(-5f, 5f), 1, Random.Range(-9.5f, 9.5f));
    }

    // Update is called once per frame
    void Update()
    {
        // The preference is read again every frame, so a mode stored by RollingLevelManager's
        // buttons takes effect on the next frame.
        if (PlayerPrefs.GetString("RollingGameMode") == "easy")
        {
            if (RGPM.LevelCompleted == false)
            {
                // At easy and 60 frames per second each step is about 0.017 units, so crossing the
                // 10-unit width of the board takes about 10 seconds.
                transform.position = Vector3.MoveTowards(transform.position, tempPos, 1 * Time.deltaTime);

                if (transform.position == tempPos)
                {
                    NewTempPos();
                }
            }
        }
        else if (PlayerPrefs.GetString("RollingGameMode") == "medium")
        {
            if (RGPM.LevelCompleted == false)
            {
                transform.position = Vector3.MoveTowards(transform.position, tempPos, 2 * Time.deltaTime);

                if (transform.position == tempPos)
                {
                    NewTempPos();
                }
            }
        }
        else if (PlayerPrefs.GetString("RollingGameMode") == "hard")
        {
            if (RGPM.LevelCompleted == false)
            {
                transform.position = Vector3.MoveTowards(transform.position, tempPos, 4 * Time.deltaTime);

                if (transform.position == tempPos)
                {
                    NewTempPos();
                }
            }
        }
    }
    /// <summary>
    /// Each tagged ball is counted once. Its collider is switched off straight away, its position
    /// is frozen and it is destroyed 2 seconds later, while a sound object is spawned at the hole
    /// and removed after half a second.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "PlayerWhiteBall")
        {
            other.gameObject.GetComponent<Animation>().Play("PlayerBall");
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
    /// <summary>
    /// Runs for any collider inside the trigger, pulling it toward the hole centre at height 1 at
    /// 10 units per second.
    /// </summary>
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
        // z from -9.5 to 9.5, matching the first target.
        tempPos = new Vector3(Random.Range(-5f, 5f), 1, Random.Range(-9.5f, 9.5f));
    }
}
