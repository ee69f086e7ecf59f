/*
 * Runs a bubble that grows while held and then follows the cursor. It becomes pressable once near
 * shadow_woman. Holding the mouse scales it up and narrows GlowBetween. The first release sets
 * DontGrow for good, so it can grow only during one press. Once it passes to the right of
 * FinalGlow, it and its note are hidden.
 */
using UnityEngine;

public class  bubbleSmallBecomesBigger:MonoBehaviour {
	public  int distanceFromShadowWoman= 0;
	public  bool InPressableArea= false;
	public  GameObject shadow_woman;
	public  bool PlayerIsPressing= false;
	public  bool PlayerStopedPressing= false;
	public  bool DontGrow= false;
	public  bool PlayerPressed= false;
	public  GameObject FinalGlow;
	public  GameObject note;
	
	
	public  GameObject GlowBetween;
	
	
	
	public virtual void Start (){
		
	}
	
	public virtual void OnMouseDown (){
		// After the first release, DontGrow blocks every new press, including one that would
		// restart dragging.
		if (!DontGrow) {
			if (InPressableArea) {
				PlayerIsPressing = true;
				PlayerPressed = true;
			}
		}
	}
	
	public virtual void OnMouseUp (){
		// The release counts only if a press was counted, so stray releases do not set DontGrow.
		if (PlayerIsPressing) {
			PlayerIsPressing = false;
			PlayerStopedPressing = true;
		}
	}
	
	public virtual void Update (){
		if (PlayerStopedPressing) {
			DontGrow = true;
		}
		// With the default distance 0, this latches once the bubble's x drops below shadow_woman's
		// x; it is never cleared.
		if (!((transform.position.x - distanceFromShadowWoman) >= shadow_woman.transform.position.x)) {
			InPressableArea = true;
		}
		if (PlayerIsPressing) {
			// Growth is per frame, not per second: 60 frames add 0.6 to both scale axes, while
			// GlowBetween loses 0.6 in x.
			transform.localScale = transform.localScale + new Vector3(0.01f, 0.01f);
			GlowBetween.transform.localScale = GlowBetween.transform.localScale + new Vector3(-0.01f, 0);
		}
		float screenX = 0;
		float screenY = 0;
		float dist = 0;
		if (InPressableArea) {
			screenX = Input.mousePosition.x;
			screenY = Input.mousePosition.y;
			dist = Camera.main.transform.position.z - transform.position.z;
		}
		// OnMouseUp does not clear PlayerPressed, so the bubble keeps following the cursor after
		// release until the FinalGlow check below clears it.
		if (InPressableArea && PlayerPressed) {
			transform.position = Camera.main.ScreenToWorldPoint(new Vector3(screenX,screenY,122.2494f));
		}
		// Triggers when the bubble's x is greater than FinalGlow's x.
		if (!(FinalGlow.transform.position.x >= transform.position.x)) {
			renderer.enabled = false;
			this.note.renderer.enabled = false;
			PlayerPressed = false;
		}
	}
}
