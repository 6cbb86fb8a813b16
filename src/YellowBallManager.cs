using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SocialPlatforms;
using UnityEngine.SceneManagement;
#if UNITY_ANALYTICS
using UnityEngine.Analytics;
#endif

public class YellowBallManager : MonoBehaviour
{
    Rigidbody rb;

    private float speed = 250;
    private float speed2 = 12.5f;

    MazeGameManager MGM;
    MazeScoreboardManager MSBM;

    public GameObject Particle;
    public GameObject YellowBallSound;

    // Use this for initialization
    void Start()
    {
        rb = GetComponent<Rigidbody>();

        MGM = FindObjectOfType<MazeGameManager>();
        MSBM = FindObjectOfType<MazeScoreboardManager>();
    }

    // Update is called once per frame
    void Update()
    {
        if (MGM.GamePlay)
        {
            if (SystemInfo.deviceType == DeviceType.Desktop)
            {
                float x = Input.GetAxis("Horizontal");
                float y = Input.GetAxis("Vertical");

                Vector3 YellowBallMover = new Vector3(x, 0, y);

                rb.AddForce(YellowBallMover * speed * Time.deltaTime);
            }
            else if (PlayerPrefs.GetString("Control") == "TILT")
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 YellowBallMover = new Vector3(x, 0, y);

                rb.AddForce(YellowBallMover * speed * Time.deltaTime);
            }
            else if (PlayerPrefs.GetString("Control") == "SWIPE")
            {
                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        var delta = Input.GetTouch(0).deltaPosition;

                        Vector3 YellowBallMover = new Vector3(delta.x, 0, delta.y);

                        rb.AddForce(YellowBallMover * speed2 * Time.deltaTime);
                    }
                }
            }
            else if (PlayerPrefs.GetString("Control") == "TILT_AND_SWIPE")
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 YellowBallMover = new Vector3(x, 0, y);

                rb.AddForce(YellowBallMover * speed * Time.deltaTime);

                if (Input.touchCount > 0)
                {
                    if (Input.GetTouch(0).phase == TouchPhase.Moved)
                    {
                        var delta = Input.GetTouch(0).deltaPosition;

                        Vector3 YellowBallMover2 = new Vector3(delta.x, 0, delta.y);

                        rb.AddForce(YellowBallMover2 * speed2 * Time.deltaTime);
                    }
                }
            }
            else
            {
                float x = Input.acceleration.x;
                float y = Input.acceleration.y;

                Vector3 YellowBallMover = new Vector3(x, 0, y);

                rb.AddForce(YellowBallMover * speed * Time.deltaTime);
            }
        }
    }

    void OnCollisionEnter(Collision other)
    {
        if (other.gameObject.tag == "MazePlayer")
        {
            GameObject particle = Instantiate(Particle, transform.position, Particle.transform.rotation);
            Destroy(particle, 1);

            Destroy(transform.gameObject);

            MSBM.playerYellowBallValue++;

            GameObject YellowBallSoundObject = Instantiate(YellowBallSound, transform.position, transform.rotation);
            Destroy(YellowBallSoundObject, 1);
        }

        if (other.gameObject.tag == "MazeComputer")
        {
            GameObject particle = Instantiate(Particle, transform.position, Particle.transform.rotation);
            Destroy(particle, 1);

            Destroy(transform.gameObject);

            MSBM.computerYellowBallValue++;

            GameObject YellowBallSoundObject = Instantiate(YellowBallSound, transform.position, transform.rotation);
            Destroy(YellowBallSoundObject, 1);
        }
    }
}
