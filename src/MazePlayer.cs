/*
 * Moves the player's ball by adding force every frame while the round is playing. On desktop it
 * uses the Horizontal and Vertical axes. Other devices pick a scheme from the stored Control
 * string: tilt, swipe, both, or tilt for any other value. Axis and tilt force is scaled by speed
 * and swipe force by speed2, and all of it is multiplied by deltaTime, so pushes stop while time
 * is paused.
 */
using UnityEngine;

public class MazePlayer : MonoBehaviour 
{
	 Rigidbody rb;
	 MazeGameManager MGM;
	public float speed = 4000f;
	public float speed2 = 100f;
	 void Start () 
	 {
	  	rb = GetComponent<Rigidbody>();
		MGM = FindObjectOfType<MazeGameManager>();
	 }
	 
	 void Update () 
	 {
		if(MGM.GamePlay)
		{
			if(SystemInfo.deviceType == DeviceType.Desktop)
			{
				float moveHorizontal = Input.GetAxis("Horizontal");
				float moveVertical = Input.GetAxis("Vertical");
				Vector3 movement = new Vector3(moveHorizontal, 0.0f, moveVertical);
				rb.AddForce (movement * speed * Time.deltaTime);
			}
			else
			{
				if(PlayerPrefs.GetString("Control") == "TILT")
				{
					Vector3 movement = new Vector3(Input.acceleration.x,0.0f,Input.acceleration.y);
					rb.AddForce (movement * speed * Time.deltaTime);
				}
				else if(PlayerPrefs.GetString("Control") == "SWIPE")
				{
			        if(Input.touchCount > 0) 
			        {
			            if(Input.GetTouch(0).phase == TouchPhase.Moved) 
			            {
			                // Swipe force uses the first touch's movement in pixels since the last
			                // frame, so faster swipes push harder. For example, a 20-pixel drag to
			                // the right in a 0.016 s frame adds 20 × 100 × 0.016 = 32 along x.
			                Vector2 touch = Input.GetTouch(0).deltaPosition;
			                Vector3 movement = new Vector3(touch.x,0.0f,touch.y);
							rb.AddForce (movement * speed2 * Time.deltaTime);
			            }
			        }
				}
				else if(PlayerPrefs.GetString("Control") == "TILT_AND_SWIPE")
				{
					Vector3 movement = new Vector3(Input.acceleration.x,0.0f,Input.acceleration.y);
					rb.AddForce (movement * speed * Time.deltaTime);
			        if(Input.touchCount > 0) 
			        {
			            if(Input.GetTouch(0).phase == TouchPhase.Moved) 
			            {
			                Vector2 touch = Input.GetTouch(0).deltaPosition;
			                Vector3 movement2 = new Vector3(touch.x,0.0f,touch.y);
							rb.AddForce (movement2 * speed2 * Time.deltaTime);
			            }
			        }
				}
				else
				{
					Vector3 movement = new Vector3(Input.acceleration.x,0.0f,Input.acceleration.y);
					rb.AddForce (movement * speed * Time.deltaTime);
				}
			}
		}
	 }
     void FixedUpdate()
     {

     }
}
