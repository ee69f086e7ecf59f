/*
 * Plays the jump color-change animation once the sprite is within 10 units of head_postion. A
 * click after the animation ends hides the sprite and collectible_around and pushes shadow_woman
 * along this object's up by force.
 */
using UnityEngine;

[System.Serializable]
public class collectiblesSprite_button_jump : MonoBehaviour {

	public GameObject head_postion;

	public float duration;
	public float lerp_change;
	
	public bool start_color_change;
	public bool color_change_end;

	public GameObject shadow_woman;
	public float force;
	public GameObject collectible_around;

	public bool stop_code;

	public GameObject collectible_place;
	public void Start () {
		
	}
	
	public void OnMouseDown()
	{
		// Unlike the other collectibles, this click has no check that shadow_woman is still behind
		// the sprite.
		if(start_color_change == true
				&& !animation["collectible_colorChange _jump_1"].enabled)
		{
			renderer.enabled=false;
			collectible_around.renderer.enabled=false;
			shadow_woman.rigidbody2D.AddForce(transform.up * force);
			stop_code=true;
		}
	}
	
	public void Update () {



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
			
		// Passing is judged by collectible_place's x rather than this sprite's own. Once stop_code
		// is set, the component disables itself.
		if(collectible_place.transform.position.x < shadow_woman.transform.position.x
		   && renderer.enabled == true)
		{
			stop_code=true;
		}
		
		if(stop_code==true)
		{			
			collectiblesSprite_button_jump script = (collectiblesSprite_button_jump)GetComponent(typeof(collectiblesSprite_button_jump));
			script.enabled = false;
		}
	
	}
}
