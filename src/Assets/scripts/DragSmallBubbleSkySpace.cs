/*
 * Drives a small bubble like DragSmallBubble, starting hidden and collected by a 2D collision once
 * PossibleToCollect is set, with a one-shot ShowBubble request. This class never sets missed
 * itself, so the blackening only happens when another script sets it. After that it runs every
 * frame because missed is never cleared.
 */
using UnityEngine;

public class  DragSmallBubbleSkySpace:MonoBehaviour{
	public  GameObject bubble_note_object;
	private smooth_moves_shadow_woman targetScript_shadow_woman;
	private bubble_note targetScript;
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
	public  Color DragBetweenLightOriginalColot;
	
	
	public  GameObject shadowWomanMiddlePlace;
	
	public bool ShowBubble = false;
	public virtual void Awake (){
		targetScript_shadow_woman = (smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
		// bubble_note_object must carry bubble_note, or the collision handler and the ShowBubble
		// branch throw.
		targetScript = (bubble_note)bubble_note_object.GetComponent(typeof(bubble_note));
		
	}
	
	public virtual void Start (){
		collider2D.enabled = false;
		renderer.enabled = false;
		small_bubble_outerglow.renderer.enabled = false;
		// The light's starting colour is stored before any blackening can change it.
		DragBetweenLightOriginalColot = DragBetweenLight.renderer.material.GetColor("_Color");
	}
	
	public virtual void OnCollisionEnter2D (Collision2D other){
		if (PossibleToCollect) {
			renderer.enabled = false;
			PreGlow.renderer.enabled = false;
			DragBetweenLight.renderer.enabled = false;
			collider2D.enabled = false;
			targetScript.go_to_shadow_woman = true;
			small_bubble_outerglow.renderer.enabled = false;
			bubble_small_collected = true;
		}
	}
	
	public virtual void Update (){
		// This only switches the glow on, and only while the bubble is uncollected.
		if (bubble_big_outerglow.renderer.enabled && !bubble_small_collected) {
			bubble_small_outerglow.renderer.enabled = true;
		}
		if (PossibleToCollect && !small_bubble_outerglow_NowAppeared) {
			small_bubble_outerglow.renderer.enabled = true;
			small_bubble_outerglow_NowAppeared = true;
			collider2D.enabled = true;
		}
		if (ShowBubble) {
			renderer.enabled = true;
			targetScript.shoewNote = true;
			ShowBubble = false;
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
