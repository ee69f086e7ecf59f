/*
 * Plays the collectibles animation once the sprite is within 10 units of head_postion. A hover
 * hides it and collectible_around, but only after that animation ends and while the sprite is
 * still ahead of shadow_woman.
 */
using UnityEngine;

[System.Serializable]
public class collectiblesSprite1 : MonoBehaviour {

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
	public GameObject x;

	


	public void Start () {
	
	}

	public void OnMouseOver()
	{
		if(transform.position.x > shadow_woman.transform.position.x
			&& start_color_change == true
				&& !animation["collectibles"].enabled)
		{
			renderer.enabled=false;
			collectible_around.renderer.enabled=false;
			stop_code=true;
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
				animation.Play("collectibles");
				
				color_change_end = true;
				
			}
		}

		// Passing shadow_woman while the sprite is still visible shows x. stop_code then disables
		// this component in the same Update, so x is left shown; after a hover, x was already
		// hidden above.
		if(transform.position.x < shadow_woman.transform.position.x
			&& renderer.enabled == true)
		{
			x.renderer.enabled=true;
			stop_code=true;
		}
		
		if(stop_code==true)
		{			
			collectiblesSprite1 script = (collectiblesSprite1)GetComponent(typeof(collectiblesSprite1));
			script.enabled = false;
		}
	}
}
