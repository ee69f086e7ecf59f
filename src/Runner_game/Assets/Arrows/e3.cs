/*
 * Slides the arrow left toward the player once it is within 20 units. When it is within 0.5 of
 * yellow as up is pressed, the arrow stops, the player is pushed up, its sound plays once and
 * camera1 lifts.
 */
using UnityEngine;

[System.Serializable]
public class e3 : MonoBehaviour
{
	public float speed = 3;
	public GameObject yellow;
	public GameObject player;
	public bool there;

	public float force;
	
	public GameObject camera1;
	
	public bool pressed;

	public void Start ()
	{
	}
	
	public void Update() //moving arrow towards the player
	{
		float dist = Vector2.Distance(transform.position, player.transform.position);
		if (dist < 20 && !there)
		{
				transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);
		}
	
		float dist2 = Vector2.Distance(transform.position, yellow.transform.position);
	

		if (dist2 < 0.5f && Input.GetKeyDown("up")) //Arrow hits the target
		{
			there = true;
			player.rigidbody2D.AddForce(new Vector2 (0, 1) * force); //force upwards
			if (pressed == false)
			{
				audio.Play();
				pressed = true;
			}
			
			if(player.transform.position.x < 50)
			{
				// The camera lifts only on the frame up is pressed and only while the player is
				// left of x 50; the lift scales with deltaTime.
				camera1.transform.position = new Vector3(camera1.transform.position.x, camera1.transform.position.y + 360 * Time.deltaTime, camera1.transform.position.z);
			}
		}

	}

}
