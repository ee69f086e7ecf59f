/*
 * Runs a colour-changing object that plays the changing green clip once it comes within 10 units
 * of head_postion. Hovering while it is right of shadow_woman, with the clip started and finished,
 * hides the colour layers and sends full_green toward shadow_woman. Moving left of shadow_woman
 * while changing_green_color is still visible shows the black layer instead. Both outcomes disable
 * the component.
 */
using UnityEngine;

public class  green:MonoBehaviour
{
	public  GameObject head_postion;
	public  GameObject shadow_woman;
	public 	bool start_color_change = false;
	public 	bool color_change_end = false;
	public 	bool stop_code = false;
	public  GameObject black;
	public 	GameObject changing_green_color;
	public 	GameObject half_green_color;
	public 	GameObject white_outline;
	public 	GameObject black_outline;
	public 	GameObject full_green;
	
	public virtual void Start (){
	}
	
	public virtual void OnMouseOver (){
		// Hover is checked on every frame the cursor is over the object, so the first qualifying
		// frame wins.
		if(!(transform.position.x <= shadow_woman.transform.position.x) && start_color_change && !animation["changing green"].enabled){
			changing_green_color.renderer.enabled = false;
			half_green_color.renderer.enabled = false;
			white_outline.renderer.enabled = false;
			black_outline.renderer.enabled = false;
			stop_code = true;
			full_green_script targetScript = (full_green_script)full_green.GetComponent(typeof(full_green_script));
			targetScript.go_to_shadow_woman = true;
		}
	}
	
	public virtual void Update (){
		// The black layer is hidden on every frame. It stays shown only because the component is
		// disabled in the same frame the next branch turns it on.
		black.renderer.enabled = false;
		float dist = Vector2.Distance(transform.position,head_postion.transform.position);
		if(!color_change_end){
			// Within 10 units, distance included, the clip starts. color_change_end makes Play run
			// only once.
			if(!(dist > 10)){
				start_color_change = true;
			}
			if(start_color_change){
				animation.Play("changing green");
				color_change_end = true;
			}
		}
		// The changing_green_color check skips this branch once hover success has hidden that
		// layer.
		if(!(transform.position.x >= shadow_woman.transform.position.x) && changing_green_color.renderer.enabled){
			black.renderer.enabled = true;
			stop_code = true;
		}
		// Disabling the component stops Update, which keeps the black layer visible.
		if(stop_code){
			((green)GetComponent("green")).enabled = false;
		}
	}
}
