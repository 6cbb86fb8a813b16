/*
 * Moves this object along its local up axis between world y 16.7 and 17.4, at a random 0.5 to 1
 * unit per second.
 */
using UnityEngine;

public class RunnerWallPos1 : MonoBehaviour {

    public float speed = 1f;

    // Use this for initialization
    void Start ()
    {
        speed = Random.Range(-1f, -0.5f);
    }
	
	void FixedUpdate ()
    {
        transform.Translate(Vector3.up * speed * Time.deltaTime);

        // Each bound picks a fresh random speed heading back toward the other bound.
        if (transform.position.y > 17.4f)
        {
            speed = Random.Range(-1f, -0.5f);
        }
        else if(transform.position.y < 16.7f)
        {
            speed = Random.Range(0.5f, 1f);
        }
	}
}
