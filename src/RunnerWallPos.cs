/*
 * Moves this object along its local up axis, reversing when world y passes 3 or -3, at a random 1
 * to 2 units per second.
 */
using UnityEngine;

public class RunnerWallPos : MonoBehaviour {

    public float speed = 1f;

    // Use this for initialization
    void Start () {
        // The first run is downward.
        speed = Random.Range(-2f ,-1f);
    }
	
	void FixedUpdate () {
        transform.Translate(Vector3.up * speed * Time.deltaTime);

        if(transform.position.y > 3)
        {
            speed = Random.Range(-2f, -1f);
        }
        if (transform.position.y < -3)
        {
            speed = Random.Range(1f, 2f);
        }
    }
}
