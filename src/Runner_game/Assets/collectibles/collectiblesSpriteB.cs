/*
 * Starts the jump color-change animation once the sprite is within 10 units of head_postion. A
 * click after the animation ends, while the sprite is still ahead of shadow_woman, hides it,
 * pushes shadow_woman along this object's up and sets stop_code.
 */
using UnityEngine;

[System.Serializable]
public class collectiblesSpriteB : MonoBehaviour {

	public GameObject head_postion;
	public GameObject shadow_woman;
	
	
	public float duration;
	public float lerp_change;
	
	public bool start_color_change;
	public bool color_change_end;
	
	public GameObject collectible_around;
	
	public GameObject original_sound;

	public GameObject wrong_sound;

	public bool stop_code;
	public float force;
	public GameObject x;



	

	public void Start () {
	
	}

	public void OnMouseDown()
	{
		if(transform.position.x > shadow_woman.transform.position.x
			&& start_color_change == true
			&& !animation["collectible_colorChange _jump_1"].enabled)
		{
			renderer.enabled=false;
			collectible_around.renderer.enabled=false;
			stop_code=true;
			// transform.up is converted to a Vector2, so a sprite rotated around z also pushes
			// sideways.
			shadow_woman.rigidbody2D.AddForce(transform.up * force);
		}
	}

	public void Update () {
		x.renderer.enabled=false;

		float dist = Vector2.Distance(transform.position, head_postion.transform.position);
		
		if(color_change_end==false)
		{
			if(dist<=10)
			{
				start_color_change=true;
			}
			
			if(start_color_change == true)
			{
				animation.Play("collectible_colorChange _jump_1");
				
				color_change_end = true;
			}
		}

		if(transform.position.x < shadow_woman.transform.position.x
			&& renderer.enabled == true)
		{
			x.renderer.enabled=true;
			stop_code=true;
		}
		
		// This is reached on the frame after a click, or on the frame x is shown for being passed.
		// Disabling stops Update, so x keeps its last state.
		if(stop_code==true)
		{			
			collectiblesSpriteB script = (collectiblesSpriteB)GetComponent(typeof(collectiblesSpriteB));
			script.enabled = false;
		}
	}
}
