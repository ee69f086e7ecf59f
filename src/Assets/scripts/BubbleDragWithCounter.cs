/*
 * Runs a large bubble that the player can drag once it comes near shadow_woman, and passes that
 * state to four DragSmallBubble components and four bubble_note components through their public
 * flags. Update polls positions every frame. It first latches InPressableArea when the bubble is
 * close enough. While the mouse is held, the bubble follows the cursor and the small bubbles are
 * unlocked for collection one after another. When the last small bubble's renderer is off, the big
 * bubble hides and all notes are sent to shadow_woman. If the bubble moves left of shadow_woman
 * first, it turns black and every small bubble is marked missed.
 */
using UnityEngine;

public class  BubbleDragWithCounter:MonoBehaviour{
	public  GameObject bubble_outerglow;
	public  GameObject bubbleBig;
	public  GameObject shadow_woman;
	public  int distanceFromShadowWoman=3;
	public  bool InPressableArea= false;
	public  bool PlayerPressed= false;
	public  GameObject Bubble_note1;
	public  GameObject Bubble_note2;
	public  GameObject Bubble_note3;
	public  GameObject Bubble_note4;
	public  bool BubbleBigAnimationStarted= false;
	public  int MusicwrongTimeCounter= 0;
	public  bool PlayMusicWrong= false;
	public  GameObject bubble_small_1;
	public  GameObject bubble_small_2;
	public  GameObject bubble_small_3;
	public  GameObject last_bubble_small;
	public  GameObject PreGlow;
	public  int GameFrameCounter= 0;
	
	public virtual void Start (){
		// Starts the bubbleBigAlpha0 clip and hides the outer glow until Update decides the bubble
		// can be pressed.
		animation.Play("bubbleBigAlpha0");
		bubble_outerglow.renderer.enabled = false;
	}
	
	public virtual void OnMouseDown (){
		// A press only counts once Update has set InPressableArea; an earlier press is dropped and
		// the player must press again.
		if (InPressableArea) {
			PlayerPressed = true;
		}
	}
	
	public virtual void OnMouseUp (){
		// Release always clears the flag, even if the press was never counted.
		PlayerPressed = false;
	}
	
	public virtual void Update (){
		// The components are fetched again on every frame; each of the four objects must carry
		// DragSmallBubble, or the later field accesses throw.
		DragSmallBubble targetScript_bubble_small_1 = (DragSmallBubble)bubble_small_1.GetComponent(typeof(DragSmallBubble));
		DragSmallBubble targetScript_bubble_small_2 = (DragSmallBubble)bubble_small_2.GetComponent(typeof(DragSmallBubble));
		DragSmallBubble targetScript_bubble_small_3 = (DragSmallBubble)bubble_small_3.GetComponent(typeof(DragSmallBubble));
		DragSmallBubble targetScript_bubble_small_last = (DragSmallBubble)last_bubble_small.GetComponent(typeof(DragSmallBubble));
		// Starts when the bubble's x is less than shadow_woman's x plus 10 (x 59 against 50 gives
		// 49 < 50). BubbleBigAnimationStarted makes the clip play only once.
		if (!((transform.position.x - 10) >= shadow_woman.transform.position.x)) {
			if (!BubbleBigAnimationStarted) {
				animation.Play("bubbleBigAlphaChange");
				BubbleBigAnimationStarted = true;
			}
		}
		// Latches and is never cleared here; only the missed branch at the end resets it. With
		// distanceFromShadowWoman 3 and shadow_woman at x 50, it turns true once x < 53.
		if (!((transform.position.x - distanceFromShadowWoman) >= shadow_woman.transform.position.x)) {
			InPressableArea = true;
		}
		float screenX = 0;
		float screenY = 0;
		float dist = 0;
		// Outside the pressable area the screen coordinates stay zero and are not used.
		if (InPressableArea) {
			screenX = Input.mousePosition.x;
			screenY = Input.mousePosition.y;
			dist = Camera.main.transform.position.z - transform.position.z;
		}
		// When not held, the outer glow invites a press. While held, the bubble is placed under
		// the cursor at a fixed distance of 122.2494 in front of the camera, which is the z of
		// ScreenToWorldPoint.
		if (InPressableArea) {
			if (!PlayerPressed) {
				bubble_outerglow.renderer.enabled = true;
			} else {
				transform.position = Camera.main.ScreenToWorldPoint(new Vector3(screenX, screenY, 122.2494f));
				PreGlow.renderer.enabled = false;
				bubble_outerglow.renderer.enabled = false;
				// The unlock chain: bubble 1 is always collectable while dragging, and each later
				// bubble is unlocked only once the one before it reports bubble_small_collected.
				// The flags are never reset on release.
				targetScript_bubble_small_1.PossibleToCollect = true;
				if (targetScript_bubble_small_1.bubble_small_collected) {
					targetScript_bubble_small_2.PossibleToCollect = true;
				}
				if (targetScript_bubble_small_2.bubble_small_collected) {
					targetScript_bubble_small_3.PossibleToCollect = true;
				}
				if (targetScript_bubble_small_3.bubble_small_collected) {
					targetScript_bubble_small_last.PossibleToCollect = true;
				}
			}
		}
		// DragSmallBubble hides its renderer on collection, so this branch runs on every frame in
		// which last_bubble_small's renderer is off.
		if (!last_bubble_small.renderer.enabled) {
			bubbleBig.renderer.enabled = false;
			bubble_note targetScript_BubbleNote1 = (bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
			targetScript_BubbleNote1.go_to_shadow_woman = true;
			bubble_note targetScript_BubbleNote2 = (bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
			targetScript_BubbleNote2.go_to_shadow_woman = true;
			bubble_note targetScript_BubbleNote3 = (bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
			targetScript_BubbleNote3.go_to_shadow_woman = true;
			bubble_note targetScript_BubbleNote4 = (bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
			targetScript_BubbleNote4.go_to_shadow_woman = true;
		}
		// Once the last small bubble sits lower than the big bubble, the big bubble and all four
		// notes are hidden.
		if (!(last_bubble_small.transform.position.y >= bubbleBig.transform.position.y)) {
			bubbleBig.renderer.enabled = false;
			Bubble_note1.renderer.enabled = false;
			Bubble_note2.renderer.enabled = false;
			Bubble_note3.renderer.enabled = false;
			Bubble_note4.renderer.enabled = false;
		}
		// Runs on every frame while the bubble is left of shadow_woman. Clearing InPressableArea
		// here stops further dragging until the area check at the top latches it again.
		if (!(transform.position.x >= shadow_woman.transform.position.x)) {
			bubbleBig.renderer.material.SetColor ("_Color", Color.black);
			PreGlow.renderer.enabled = false;
			bubble_outerglow.renderer.enabled = false;
			InPressableArea = false;
			Bubble_note1.renderer.enabled = false;
			Bubble_note2.renderer.enabled = false;
			Bubble_note3.renderer.enabled = false;
			Bubble_note4.renderer.enabled = false;
			targetScript_bubble_small_1.missed = true;
			targetScript_bubble_small_2.missed = true;
			targetScript_bubble_small_3.missed = true;
			targetScript_bubble_small_last.missed = true;
		}
	}
}
