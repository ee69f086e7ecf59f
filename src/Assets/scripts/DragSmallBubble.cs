/*
 * Drives one small bubble that is collected by a 2D collision once another script sets
 * PossibleToCollect. Start hides the bubble and turns off its collider. Update turns on the glow
 * and the collider once per unlock. The collision handler hides the bubble and its lights and
 * sends the linked bubble_note toward shadow_woman. Moving left of shadow_woman sets missed, and
 * the bubble turns black. ShowBubble and RestartForTutorialDrag are one-shot requests from outside
 * that Update carries out and then clears.
 */
using UnityEngine;

public class  DragSmallBubble:MonoBehaviour{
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
	public Color DragBetweenLightOriginalColot;
	
	public bool ShowBubble = false;
	public bool RestartForTutorialDrag=false;
	public Color BubblesmalloriginalColor;
	public bool missed2=false;
	public GameObject PreGlow2;
	public GameObject PreGlow3;
	public int ForExtraPreGlowPut1=0;
	public GameObject DragBetweenLight2;
	public GameObject DragBetweenLight3;
	public virtual void Awake (){
		// Awake caches the components so that Start and the collision handler can use them;
		// bubble_note_object must carry bubble_note, or the later accesses throw.
		targetScript_shadow_woman = (smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
		targetScript = (bubble_note)bubble_note_object.GetComponent(typeof(bubble_note));
		
	}
	
	public virtual void Start (){
		collider2D.enabled = false;
		renderer.enabled = false;
		small_bubble_outerglow.renderer.enabled = false;
		// The original colours are stored so that RestartForTutorialDrag can undo the blackening
		// done by the missed branch.
		DragBetweenLightOriginalColot = DragBetweenLight.renderer.material.GetColor("_Color");
		BubblesmalloriginalColor =renderer.material.GetColor("_Color");
	}
	
	public virtual void OnCollisionEnter2D (Collision2D other){
		// Collisions before the unlock do nothing; the collider also stays off until Update sees
		// PossibleToCollect.
		if (PossibleToCollect) {
			renderer.enabled = false;
			PreGlow.renderer.enabled = false;
			
			// ForExtraPreGlowPut1 equal to 1 marks a bubble that also owns the second and third
			// pre-glows and lights; any other value leaves them alone.
			if(ForExtraPreGlowPut1 ==1){
				PreGlow2.renderer.enabled = false;
				PreGlow3.renderer.enabled = false;
				DragBetweenLight2.renderer.enabled = false;
				DragBetweenLight3.renderer.enabled = false;
			}
			DragBetweenLight.renderer.enabled = false;
			collider2D.enabled = false;
			targetScript.go_to_shadow_woman = true;
			small_bubble_outerglow.renderer.enabled = false;
			bubble_small_collected = true;
		}
	}
	
	public virtual void Update (){
		// This only switches the small glow on while the big glow is visible; this line never
		// turns it off.
		if (bubble_big_outerglow.renderer.enabled) {
			if (!bubble_small_collected) {
				bubble_small_outerglow.renderer.enabled = true;
			}
		}
		// Set again on every frame while left of shadow_woman. The missed branch below clears it,
		// so the blackening repeats each of those frames.
		if (!(transform.position.x >= shadow_woman.transform.position.x)) {
			missed = true;
		}
		// small_bubble_outerglow_NowAppeared makes this run once per unlock, so a glow hidden
		// later is not lit again until a restart clears the latch.
		if (PossibleToCollect && !small_bubble_outerglow_NowAppeared) {
			small_bubble_outerglow.renderer.enabled = true;
			small_bubble_outerglow_NowAppeared = true;
			collider2D.enabled = true;
		}
		// A one-shot request: the bubble is shown, its note is told to show, and the flag is
		// cleared.
		if (ShowBubble) {
			renderer.enabled = true;
			targetScript.shoewNote = true;
			ShowBubble = false;
		}
		if (missed) {
			renderer.material.SetColor ("_Color", Color.black);
			PreGlow.renderer.enabled = false;
			if(ForExtraPreGlowPut1 == 1){
				PreGlow2.renderer.enabled = false;
				PreGlow3.renderer.enabled = false;
				DragBetweenLight2.renderer.material.SetColor ("_Color", Color.black);
				DragBetweenLight3.renderer.material.SetColor ("_Color", Color.black);
			}
			DragBetweenLight.renderer.material.SetColor ("_Color", Color.black);
			small_bubble_outerglow.renderer.enabled = false;
			bubble_note_object.renderer.enabled = false;
			// missed2 keeps a lasting record because missed itself is cleared on the next line.
			missed2=true;
			missed = false;
		}
		// The tutorial reset re-arms collection and restores the stored colours. DragBetweenLight2
		// and DragBetweenLight3 are reset whatever ForExtraPreGlowPut1 holds, so they must be
		// assigned. Both get DragBetweenLight's original colour.
		if (RestartForTutorialDrag) {
			targetScript.RestartNoteForTutorialDrag =true;
			bubble_small_collected = false;
			small_bubble_outerglow_NowAppeared = false;
			renderer.material.color =BubblesmalloriginalColor;
			DragBetweenLight.renderer.material.color=DragBetweenLightOriginalColot;
			DragBetweenLight2.renderer.material.color=DragBetweenLightOriginalColot;
			
			DragBetweenLight3.renderer.material.color=DragBetweenLightOriginalColot;
			PreGlow.renderer.enabled = true;
			PreGlow2.renderer.enabled = true;
			PreGlow3.renderer.enabled = true;
			renderer.enabled = false;
			PossibleToCollect = false;
			DragBetweenLight.renderer.enabled =true;
			missed2=false;
			RestartForTutorialDrag = false;
		}
	}
}
