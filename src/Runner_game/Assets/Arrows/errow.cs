using UnityEngine;

[System.Serializable]
public class errow : MonoBehaviour
{
	public float speed = 3;
	public GameObject yellow;
	public GameObject player;
	public bool hitArrow;
	public float force; //force for going to hgher plattform
	public bool pressed;
	public float upspeed; //speed for going to hgher plattform

	public float force2;//force for going to hgher plattform



	public void Start ()
	{
	}
	
	public void Update() //moving arrow to the right direction
	{
		float dist = Vector2.Distance(transform.position, player.transform.position);
		if (dist < 20 && !hitArrow)
		{
				transform.position = new Vector3(transform.position.x - speed * Time.deltaTime, transform.position.y, transform.position.z);
		}
	
		float dist2 = Vector2.Distance(transform.position, yellow.transform.position);
	

		if (dist2 < 1 && Input.GetKeyDown("up"))
		{
			// hitArrow stops the arrow sliding. The static flag is shared by every shadowWoman.
			hitArrow = true;
			shadowWoman.speciallArrowMove = true;
		}

	}

}
