/*
 * Once go_to_shadow_woman is set, which green does on hover, the object moves toward
 * shadow_woman_place at speed units per second. Its renderer is hidden once it is within 1 unit.
 */
using UnityEngine;

public class  full_green_script:MonoBehaviour{
	
	public Transform shadow_woman_place;
	public int speed;
	public bool go_to_shadow_woman = false;
	
	public virtual void Start (){
		
	}
	
	public virtual void Update (){
		if(go_to_shadow_woman){
			// With speed 0 the object never moves and stays visible unless it already starts
			// within 1 unit.
			transform.position = Vector2.MoveTowards(transform.position, shadow_woman_place.position, speed * Time.deltaTime);


			float dist = Vector2.Distance(transform.position, shadow_woman_place.transform.position);
			// The renderer hides once the distance is below 1, but the object keeps moving toward
			// the target.
			if(!(dist >= 1)){
				renderer.enabled = false;
			}
		}
		
	}
}
