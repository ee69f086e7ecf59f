/*
 * Drives a small bubble like DragSmallBubble, but this one starts visible and fades in with an
 * animation once the big bubble is close to shadow_woman. It has no show or restart requests. It
 * looks up its bubble_note only when it is collected. Once it falls below shadow_woman and left of
 * her, it is marked missed.
 */
using UnityEngine;

public class  DragSmallBubbleGoingUp:MonoBehaviour {
	public  GameObject bubble_note_object;
	
	public  GameObject bubble_small_outerglow;
	public  GameObject bubble_big_outerglow;
	public  bool bubble_small_collected= false;
	public  bool missed= false;
	public  GameObject shadow_woman;
	public  bool BiBubbleDragIsPossible= false;
	public  GameObject small_bubble_outerglow;
	public  bool small_bubble_outerglow_NowAppeared= false;
	public  bool BubbleSmallAnimationStarted= false;
	public  GameObject BubbleBigDrag;
	
	public  int distanceFromShadowWoman= 3;
	
	
	public  bool BubbleSmall_Collected= false;
	
	public  int ThisBubbleSmallNumber= 1;
	
	public  bool PossibleToCollect= false;
	
	public  GameObject PreGlow;
	
	public  GameObject DragBetweenLight;
	
	public virtual void Start (){
		collider2D.enabled = false;
		// The bubbleSmallAlpha0 clip plays at start; the bubbleSmallAlphaChange clip in Update
		// replaces it once.
		animation.Play("bubbleSmallAlpha0");
		small_bubble_outerglow.renderer.enabled = false;
	}
	
	public virtual void OnCollisionEnter2D (Collision2D other){
		if (PossibleToCollect) {
			renderer.enabled = false;
			PreGlow.renderer.enabled = false;
			DragBetweenLight.renderer.enabled = false;
			collider2D.enabled = false;
			bubble_note targetScript = (bubble_note)bubble_note_object.GetComponent(typeof(bubble_note));
			targetScript.go_to_shadow_woman = true;
			small_bubble_outerglow.renderer.enabled = false;
			bubble_small_collected = true;
		}
	}
	
	public virtual void Update (){
		// Both axes must be close: the big bubble's x below shadow_woman's x plus 10, and its y
		// below her y plus 10. BubbleSmallAnimationStarted keeps the clip from restarting.
		if (!((BubbleBigDrag.transform.position.x - 10)>= shadow_woman.transform.position.x)) {
			if (!((BubbleBigDrag.transform.position.y - 10)>= shadow_woman.transform.position.y)) {
				if (!BubbleSmallAnimationStarted) {
					animation.Play("bubbleSmallAlphaChange");
					BubbleSmallAnimationStarted = true;
				}
				
			}
		}
		// Unlike the other small bubble scripts, this one also hides the glow after collection.
		if (bubble_big_outerglow.renderer.enabled) {
			if (!bubble_small_collected) {
				bubble_small_outerglow.renderer.enabled = true;
			}else {
				bubble_small_outerglow.renderer.enabled = false;
			}
			
		}
		
		// Missed needs y below shadow_woman's y and x below her x plus 5. missed is never cleared,
		// so the blackening below repeats every frame after that.
		if (!(transform.position.y >= shadow_woman.transform.position.y)) {
			if (!((transform.position.x - 5) >= shadow_woman.transform.position.x)) {
				missed = true;
			}
		}
		if (PossibleToCollect && !small_bubble_outerglow_NowAppeared) {
			small_bubble_outerglow.renderer.enabled = true;
			small_bubble_outerglow_NowAppeared = true;
			collider2D.enabled = true;
		}
		if (missed) {
			renderer.material.SetColor ("_Color", Color.black);
			PreGlow.renderer.enabled = false;
			DragBetweenLight.renderer.material.SetColor ("_Color", Color.black);
			small_bubble_outerglow.renderer.enabled = false;
			bubble_note_object.renderer.enabled = false;
		}
	}
}
