using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using UnityEngine.SocialPlatforms;
#if UNITY_ANALYTICS
using UnityEngine.Analytics;
#endif

public class PlayerController : MonoBehaviour {
    Rigidbody rb;

    private float speed = 2000;
    private float speed2 = 100;

    public bool move = false;

    Transform left;
    Transform right;
    Transform up;
    Transform down;
    Transform surface;

    Transform rollingHole_1;
    Transform rollingHole_2;
    Transform rollingHole_3;

    Vector2 direction;

    RollingGamePlayManager RGPM;

    void Start ()
	{
        RGPM = FindObjectOfType<RollingGamePlayManager>();

        Debug.Log("Ball speed = " + PlayerPrefs.GetFloat("BallSpeed"));

        speed = speed * PlayerPrefs.GetFloat("BallSpeed");
        speed2 = speed2 * PlayerPrefs.GetFloat("BallSpeed");

        Debug.Log("Speed = " + speed);
        Debug.Log("Speed2 = " + speed2);

        rb = GetComponent<Rigidbody>();

        move = true;

        left = GameObject.FindGameObjectWithTag("Left").transform;
        right = GameObject.FindGameObjectWithTag("Right").transform;
        up = GameObject.FindGameObjectWithTag("Up").transform;
        down = GameObject.FindGameObjectWithTag("Down").transform;

        surface = GameObject.FindGameObjectWithTag("Surface").transform;

        rollingHole_1 = GameObject.FindGameObjectWithTag("RollingHole_1").transform;
        rollingHole_2 = GameObject.FindGameObjectWithTag("RollingHole_2").transform;
        rollingHole_3 = GameObject.FindGameObjectWithTag("RollingHole_3").transform;
    }

    void Update ()
	{
        

        if (RGPM.SpeedManager <= 0)
        {
            transform.GetComponent<Rigidbody>().velocity = Vector3.zero;
        }

        if (move)
        {
            if (SystemInfo.deviceType == DeviceType.Desktop)
            {
                float x = Input.GetAxis("Horizontal");
                float y = Input.GetAxis("Vertical");

                Vector3 playerMover = new Vector3(x, 0, y);

                rb.AddForce(playerMover * speed * RGPM.SpeedManager * Time.deltaTime);
            }
            else if (PlayerPrefs.GetString("Control") == "TILT")
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 playerMover = new Vector3(x, 0, y);

                rb.AddForce(playerMover * speed * RGPM.SpeedManager * Time.deltaTime);
            }
            else if (PlayerPrefs.GetString("Control") == "SWIPE")
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        var delta = Input.GetTouch(0).deltaPosition;

                        Vector3 playerMover = new Vector3(delta.x, 0, delta.y);

                        rb.AddForce(playerMover * speed2 * RGPM.SpeedManager * Time.deltaTime);
                    }
                }
            }
            else if (PlayerPrefs.GetString("Control") == "TILT_AND_SWIPE")
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 playerMover = new Vector3(x, 0, y);

                rb.AddForce(playerMover * speed * RGPM.SpeedManager * Time.deltaTime);

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        var delta = Input.GetTouch(0).deltaPosition;

                        Vector3 playerMover2 = new Vector3(delta.x, 0, delta.y);

                        rb.AddForce(playerMover2 * speed2 * RGPM.SpeedManager * Time.deltaTime);
                    }
                }
            }
            else
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 playerMover = new Vector3(x, 0, y);

                rb.AddForce(playerMover * speed * RGPM.SpeedManager * Time.deltaTime);
            }
        }

        if (transform.position.x < left.transform.position.x || transform.position.x > right.transform.position.x || transform.position.z < down.transform.position.z || transform.position.z > up.transform.position.z)
        {
            transform.position = new Vector3(0, 1, 0);
        }
        else if (!transform.GetComponent<SphereCollider>().enabled)
        {
            float distance_1 = Vector3.Distance(transform.position, rollingHole_1.transform.position);
            float distance_2 = Vector3.Distance(transform.position, rollingHole_2.transform.position);
            float distance_3 = Vector3.Distance(transform.position, rollingHole_3.transform.position);

            if (distance_1 < distance_2 && distance_1 < distance_3)
            {
                transform.position = Vector3.MoveTowards(transform.position, rollingHole_1.transform.position, 15 * Time.deltaTime);
            }
            else if (distance_2 < distance_1 && distance_2 < distance_3)
            {
                transform.position = Vector3.MoveTowards(transform.position, rollingHole_2.transform.position, 15 * Time.deltaTime);
            }
            else if (distance_3 < distance_1 && distance_3 < distance_2)
            {
                transform.position = Vector3.MoveTowards(transform.position, rollingHole_3.transform.position, 15 * Time.deltaTime);
            }
        }
    }

    void LateUpdate()
    {
        if (transform.position.y > 1 || transform.position.y < 1)
        {
            Vector3 posi = transform.position;
            posi.y = 1;
            transform.position = posi;
        }
    }

    void FixedUpdate()
    {
        
    }
}
