/*
 * Does the same job as clock, with the animation on the clock object. It also reports the outcome
 * to the bubble_big component on bubble_big_perent. A counted click sets bubble_big_pressed, and
 * blackening sets drag_clock_is_black. The clock clip plays once within distance_start_animation
 * of head_postion. clock_success plays after a valid click and hides the parts when done. Moving
 * left of shadow_woman while white_circle is visible blackens the parts unless success already
 * happened. stop_code disables this component in both cases.
 */
using UnityEngine;

public class  clock_drag:MonoBehaviour {
	
	public  GameObject shadow_woman;
	public 	bool clock_success_animation = false;
	public 	bool clock_success_animation_played = false;
	public 	bool clock_animation = false;
	public  GameObject clock;
	public 	bool clock_animation_start = false;
	public  float distance_start_animation=0;
	public 	bool clock_animation_end = false;
	public  GameObject white_circle;
	
	public 	bool stop_code = false;
	
	public  GameObject head_postion;
	
	public 	bool dont_change_to_black = false;
	
	public  GameObject yellow_pointer;
	
	public  GameObject pointer;
	
	public  GameObject circle;
	
	public  GameObject bubble_outerglow;
	
	public  GameObject bubble_small_object;
	
	public  GameObject bubble_big_object;
	
	public  GameObject bubble_small_1;
	
	public  GameObject bubble_small_2;
	
	public  GameObject bubble_small_3;
	
	public  GameObject last_bubble_small;
	
	public  GameObject bubble_big_perent;
	
	public virtual void Start (){
	}
	
	public virtual void OnMouseDown (){
		// A click counts only when the clock is right of shadow_woman, the clock clip has started
		// and it has stopped playing. bubble_big is told at the same moment, before the success
		// clip runs.
		if(!(transform.position.x <= shadow_woman.transform.position.x) && clock_animation_end && !clock.animation["clock"].enabled){
			clock_success_animation = true;
			bubble_big targetScript = (bubble_big)bubble_big_perent.GetComponent(typeof(bubble_big));
			targetScript.bubble_big_pressed = true;
		}
	}
	
	public virtual void Update (){
		if(clock_success_animation){
			clock.animation.Play("clock_success");
			clock_success_animation_played = true;
			clock_success_animation = false;
		}
		// This is true from the first frame after clock_success finishes; stop_code then ends
		// Update.
		if(clock_success_animation_played && !clock.animation["clock_success"].enabled){
			print ("clock");
			yellow_pointer.renderer.enabled = false;
			pointer.renderer.enabled = false;
			circle.renderer.enabled = false;
			white_circle.renderer.enabled = false;
			dont_change_to_black = true;
			stop_code = true;
		}
		float dist = Vector2.Distance(transform.position,head_postion.transform.position);
		if(!clock_animation_end){
			// A distance equal to the threshold counts. clock_animation_end is set alongside Play,
			// so the clip starts only once.
			if(!(dist > distance_start_animation)){
				clock_animation_start = true;
			}
			if(clock_animation_start){
				clock.animation.Play("clock");
				clock_animation_end = true;
			}
		}
		// This branch needs white_circle to still be visible, so a clock hidden by success is not
		// reported as black.
		if(!(transform.position.x >= shadow_woman.transform.position.x) && white_circle.renderer.enabled){
			if(!dont_change_to_black){
				yellow_pointer.renderer.material.SetColor ("_Color", Color.black);
				circle.renderer.material.SetColor ("_Color", Color.black);
				pointer.renderer.material.SetColor ("_Color", Color.black);
				white_circle.renderer.material.SetColor ("_Color", Color.black);
				bubble_big targetScript = (bubble_big)bubble_big_perent.GetComponent(typeof(bubble_big));
				targetScript.drag_clock_is_black = true;
			}
			stop_code = true;
		}
		// Disabling the component ends the per-frame checks.
		if(stop_code){
			((clock_drag)GetComponent("clock_drag")).enabled = false;
		}
	}
}
