/*
 * Drives one draggable big bubble in the sky section. A "spotlight" trigger makes it pressable,
 * and the player then holds the mouse to drag it through four small bubbles that must be collected
 * in order; collecting the last one sends the four notes toward the shadow woman. Awake caches the
 * small-bubble, note and shadow-woman components, and each frame Update reads their flags and
 * writes PossibleToCollect, ShowBubble, missed and go_to_shadow_woman back into them. While the
 * shadow woman reports EnterSpaceSky, the whole group scrolls down and may drift left. Releasing
 * the mouse early or falling below a light end place ends the attempt by setting missed.
 */
using UnityEngine;

[System.Serializable]
public class BubbleDragSkySpace : MonoBehaviour {
	public GameObject bubble_outerglow; 
	public GameObject bubbleBig; 
	public GameObject shadow_woman;
	public int distanceFromShadowWoman=3;
	public bool InPressableArea;

	public bool PlayerPressed;
	public GameObject Bubble_note1;
	public GameObject Bubble_note2;
	public GameObject Bubble_note3;
	public GameObject Bubble_note4;
	public bool BubbleBigAnimationStarted;
	public int MusicwrongTimeCounter;
	public bool PlayMusicWrong;
	DragSmallBubbleSkySpace targetScript_bubble_small_1;
	DragSmallBubbleSkySpace targetScript_bubble_small_2;
	DragSmallBubbleSkySpace targetScript_bubble_small_3;
	DragSmallBubbleSkySpace targetScript_bubble_small_last;
	smooth_moves_shadow_woman targetScript_shadow_woman;
	bubble_note targetScript_BubbleNote1;
	bubble_note targetScript_BubbleNote2;
	bubble_note targetScript_BubbleNote3;
	bubble_note targetScript_BubbleNote4;


	public GameObject bubble_small_1; 
	public GameObject bubble_small_2; 
	public GameObject bubble_small_3; 
	public GameObject last_bubble_small; 
	bool BubbleDragCollectedAnimationWasPlayed;

	
	public GameObject PreGlow;
	public bool missed;
	public bool passedFirstTutorialDrag;
	public GameObject BubbleDragGroup;
	public GameObject shadowWomanMiddlePlace;



	/// <summary>
	/// Selects both the light end place used as the miss line and the speed of the leftward drift
	/// in Update; values other than 1 to 12 get neither a miss line nor a drift.
	/// </summary>
	public int NumberForSkySpaceBubble; 
	int NumberAccordingToIndividualSpaceBubble;
	public GameObject LightEndPlace1ForSpaceBubbles; 
	public GameObject LightEndPlace2ForSpaceBubbles; 
	public GameObject LightEndPlace3ForSpaceBubbles; 
	
	public bool BigBubbleShouldBeInMousePosition=true;
	public bool CanNowPress;
	public bool smallBubblesAppeared;
	public int dragNumForRec;


	/// <summary>
	/// Caches each component once so Update does not look them up every frame; every referenced
	/// GameObject must be assigned before Awake runs, since Update uses these references directly.
	/// </summary>
	public void Awake() {
		
		targetScript_bubble_small_1=(DragSmallBubbleSkySpace)bubble_small_1.GetComponent(typeof(DragSmallBubbleSkySpace));
		targetScript_bubble_small_2=(DragSmallBubbleSkySpace)bubble_small_2.GetComponent(typeof(DragSmallBubbleSkySpace));
		targetScript_bubble_small_3=(DragSmallBubbleSkySpace)bubble_small_3.GetComponent(typeof(DragSmallBubbleSkySpace));
		targetScript_bubble_small_last=(DragSmallBubbleSkySpace)last_bubble_small.GetComponent(typeof(DragSmallBubbleSkySpace));
		targetScript_shadow_woman=(smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
		targetScript_BubbleNote1=(bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote2=(bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote3=(bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote4=(bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
		
	}
	
	
	/// <summary>
	/// Only objects tagged "spotlight" make the bubble pressable; the flag stays set until the miss
	/// handling in Update clears it.
	/// </summary>
	public void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag=="spotlight") {
			InPressableArea=true;
			
		}
	}
	
	
	/// <summary>
	/// Glow and big bubble stay hidden until Update sees the bubble in the pressable area and not
	/// yet pressed.
	/// </summary>
	public void Start() {
		bubble_outerglow.renderer.enabled=false;
		bubbleBig.renderer.enabled=false;
		
	}
	
	/// <summary>
	/// A press only counts after Update has seen the bubble pressable and unpressed at least once,
	/// because that is the only place CanNowPress becomes true.
	/// </summary>
	public void OnMouseDown () {

		if (InPressableArea && CanNowPress)
		PlayerPressed=true;
		
	}
	
	/// <summary>
	/// Letting go during a drag ends the attempt: the collider is switched off so no further mouse
	/// events arrive, and missed makes Update run the miss handling from then on.
	/// </summary>
	public void OnMouseUp () {
		if (PlayerPressed && CanNowPress) {
		PlayerPressed=false; 
		bubbleBig.renderer.enabled=false;
		collider2D.enabled=false;
		missed=true;	
		}
	}
	
	public void Update() {
		// While the shadow woman is in the sky section, the group scrolls down along its own axes
		// at 7 units per second scaled by frame time, e.g. 0.14 units in a 0.02 s frame.
		if (targetScript_shadow_woman.EnterSpaceSky) { 
			BubbleDragGroup.transform.Translate(new Vector2(0,-7)*Time.deltaTime);
			// The number picks one of three miss lines (place 1, 2 or 3); once this bubble's y
			// falls below the chosen light end place, missed is set and nothing here clears it.
			if (NumberForSkySpaceBubble==1 || NumberForSkySpaceBubble==4 || NumberForSkySpaceBubble==6 || NumberForSkySpaceBubble==7 || NumberForSkySpaceBubble==8 || NumberForSkySpaceBubble==11 || NumberForSkySpaceBubble==12) {
				if (transform.position.y<LightEndPlace1ForSpaceBubbles.transform.position.y) missed=true; //all dragging bubbles with light  1 and easy 			
			}
			if (NumberForSkySpaceBubble==2 || NumberForSkySpaceBubble==3 || NumberForSkySpaceBubble==5 || NumberForSkySpaceBubble==9) {
				if (transform.position.y<LightEndPlace2ForSpaceBubbles.transform.position.y) missed=true; //all dragging bubbles with light  2 above the head and meduim	
			} 
			if (NumberForSkySpaceBubble==10) {
				if (transform.position.y<LightEndPlace3ForSpaceBubbles.transform.position.y) missed=true; //all dragging bubbles with light  3 high above the head and very meduim
			}
			
			// For the drifting numbers the group also moves left once this bubble is less than 10
			// units above the shadow woman. For example, with the woman at y 3, a bubble at y 15
			// does not drift (15−10=5≥3) but at y 12 it does (2<3). Speeds run from 2 to 8 units
			// per second by number, and numbers 1, 4 and 12 never drift.
			if (NumberForSkySpaceBubble==2) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-4,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==3) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-5,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==4) {
				
				NumberAccordingToIndividualSpaceBubble=2;
				

			} 
			if (NumberForSkySpaceBubble==5) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-3,0)*Time.deltaTime);
				}
			}
		if (NumberForSkySpaceBubble==6) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-3,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==7) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-5,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==8) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-2,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==9) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-5,0)*Time.deltaTime);
				}
			}
			
			if (NumberForSkySpaceBubble==10) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-8,0)*Time.deltaTime);
				}
			}
			if (NumberForSkySpaceBubble==11) {
				if(!(transform.position.y-10 >= shadow_woman.transform.position.y)) {
					BubbleDragGroup.transform.Translate(new Vector2(-2,0)*Time.deltaTime);
				}
			}
		
		}//closing EnterSpaceSky
		
		
		
		// Uses the same 10-unit threshold as the drift; the flag is latched true once and never
		// cleared here.
		if(!(transform.position.y-10 >= shadow_woman.transform.position.y))  {
			if(!BubbleBigAnimationStarted) BubbleBigAnimationStarted=true;
		}

		// Mouse coordinates are read only while pressable and otherwise stay zero; the drag branch
		// below also requires InPressableArea, so the zeros are never used for positioning.
		var mousex=0.0f;
		var mousey=0.0f;
		var zdistance=0.0f;
		if (InPressableArea) {
			mousex=Input.mousePosition.x;
			mousey=Input.mousePosition.y;
			zdistance=Camera.main.transform.position.z-transform.position.z;

		}

	
		if (InPressableArea) {
			// Before the press, the glow and big bubble are shown every frame, but the small
			// bubbles are told to appear just once, guarded by smallBubblesAppeared.
			if (!PlayerPressed)
			{
				bubble_outerglow.renderer.enabled=true; 
				bubbleBig.renderer.enabled=true; 
				if (!smallBubblesAppeared) {
					targetScript_bubble_small_1.ShowBubble=true; 
					targetScript_bubble_small_2.ShowBubble=true; 
					targetScript_bubble_small_3.ShowBubble=true; 
					targetScript_bubble_small_last.ShowBubble=true; 
					smallBubblesAppeared=true;
				}
				CanNowPress=true;
			}
			else
			{
				// ScreenToWorldPoint treats the z component as distance from the camera, so the
				// bubble follows the cursor at that fixed depth rather than keeping its own z.
				transform.position=Camera.main.ScreenToWorldPoint(new Vector3(mousex, mousey, 122.2494f));
				PreGlow.renderer.enabled=false; 
				// Small bubbles unlock in a chain: the first always, each later one only after the
				// one before is collected. Because the checks run top to bottom, collecting the
				// first unlocks the second in the same frame.
				targetScript_bubble_small_1.PossibleToCollect=true;
				if (targetScript_bubble_small_1.bubble_small_collected) targetScript_bubble_small_2.PossibleToCollect=true;
				if (targetScript_bubble_small_2.bubble_small_collected) targetScript_bubble_small_3.PossibleToCollect=true;
				if (targetScript_bubble_small_3.bubble_small_collected) targetScript_bubble_small_last.PossibleToCollect=true;
				
			}
		}
		
		// The collected animation and the collider shutdown happen once, but the notes are told to
		// go to the shadow woman on every frame after the last small bubble is collected.
		if (targetScript_bubble_small_last.bubble_small_collected) {
			if (!BubbleDragCollectedAnimationWasPlayed) {
				animation.Play("BubbleCollectedAnimationV3");
				BubbleDragCollectedAnimationWasPlayed=true;
				collider2D.enabled=false;
			}
			targetScript_BubbleNote1.go_to_shadow_woman=true; 
			targetScript_BubbleNote2.go_to_shadow_woman=true; 
			targetScript_BubbleNote3.go_to_shadow_woman=true; 
			targetScript_BubbleNote4.go_to_shadow_woman=true; 

		}
		
		
		// Runs every frame once the last small bubble sits below the big bubble; the big bubble is
		// hidden only if the last one was not collected, so a finished drag keeps it visible.
		if(!(last_bubble_small.transform.position.y>=bubbleBig.transform.position.y)) {// if not tosocuh the bug bubble, turn of the collider
			collider2D.enabled=false; 
			if (!targetScript_bubble_small_last.bubble_small_collected) bubbleBig.renderer.enabled=false;
			bubble_outerglow.renderer.enabled=false; 
			Bubble_note1.renderer.enabled=false; 
			Bubble_note2.renderer.enabled=false; 
			Bubble_note3.renderer.enabled=false; 
			Bubble_note4.renderer.enabled=false; 
		
		}
		
		// The miss handling repeats every frame because missed is never cleared in this class;
		// clearing InPressableArea stops both the mouse following and the re-showing of the glow
		// above.
		if (missed) {
			collider2D.enabled=false;
			BigBubbleShouldBeInMousePosition=false;
			bubbleBig.renderer.material.SetColor("_Color", Color.black);
			bubble_outerglow.renderer.enabled=false;
			PreGlow.renderer.enabled=false;
			bubble_outerglow.renderer.enabled=false;
			
			InPressableArea=false;
			Bubble_note1.renderer.enabled=false; 
			Bubble_note2.renderer.enabled=false; 
			Bubble_note3.renderer.enabled=false; 
			Bubble_note4.renderer.enabled=false;
			targetScript_bubble_small_1.missed=true;
			targetScript_bubble_small_2.missed=true;
			targetScript_bubble_small_3.missed=true; 
			targetScript_bubble_small_last.missed=true;
		}
	}//closing void Update(){
}
