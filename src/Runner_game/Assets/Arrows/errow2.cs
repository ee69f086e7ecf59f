/*
 * Moves the arrow left while the player is within 20 units. Pressing up within one unit of yellow
 * sets there, which stops the arrow.
 */
using UnityEngine;

[System.Serializable]
public class errow2 : MonoBehaviour
{
	public float speed = 3;
	public GameObject yellow;
	public GameObject player;
	public bool there;
	public float force;
	public bool pressed;
	public float upspeed;


	public void Start ()
	{
	}
	
	public void Update()
	{
		float dist = Vector2.Distance(transform.position, player.transform.position);
		if (dist < 20 && !there)
		{
			transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);
		}
		
		float dist2 = Vector2.Distance(transform.position, yellow.transform.position);
		
		if (dist2 < 1 && Input.GetKeyDown("up"))
		{
			//if green hits
			there = true;
		}

		// there is never reset, so from then on the player rises at upspeed every frame.
		if(there == true)
		{
			player.transform.Translate(new Vector2(0, 1) * upspeed * Time.deltaTime);
		}
	}
}
