/*
 * Runs a repeating bubble-drag tutorial. A big bubble scrolls left with its group toward the
 * shadow woman, becomes pressable near her, and must be dragged through four small bubbles that
 * can all be collected at once. Progress and failure are written into the tutorialManager
 * component (BubbleDragWasPrassed, BubbleDragWasPrassedButFailed, PlayerPassedFirstDragBubble),
 * and the group only starts moving after that manager reports FirstTutorialBubbleWasPressed. A
 * miss turns the big bubble black and hides the pieces. Once the first small bubble scrolls past
 * the left end place, Update puts every piece back at its anchor and clears missed, so the
 * tutorial loops until all four bubbles are collected.
 */
using UnityEngine;

[System.Serializable]
public class  BubbleDragTurorial: MonoBehaviour {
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
	DragSmallBubble targetScript_bubble_small_1;
	DragSmallBubble targetScript_bubble_small_2;
	DragSmallBubble targetScript_bubble_small_3;
	DragSmallBubble targetScript_bubble_small_last;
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
	tutorialManager targetScript_tutorialManager;

	
	public GameObject PreGlow;
	public GameObject PreGlow2;
	public GameObject PreGlow3;
	public bool missed;


	public GameObject tutorialManagerobeject;
	public GameObject BubbleDragAllGroup;
 public GameObject TutorialBubbleDragStartingPlace;
	public bool GoToStartingPlace;
	public GameObject TutorailDragBubbleLeftScreenEndPlace;
	public bool PlayChngeAlphaAnimation; 
	/// <summary>
	/// Captured in Start, before any miss turns the material black, so the loop reset in Update can
	/// restore it.
	/// </summary>
	public Color BubbleBigDragoriginalColor;
	public bool PlayerPassdBubbleDragTutorial; 
	public bool smallBubblesAppeared; 

	public GameObject BubbleDragTutorialBubbleSmallPlace1; 
	public GameObject BubbleDragTutorialBubbleSmallPlace2;
	public GameObject BubbleDragTutorialBubbleSmallPlace3;
	public GameObject BubbleDragTutorialBubbleSmallPlace4; 
	public GameObject BubbleDragTutorialBigBubblePlace; 
	public GameObject TutorialBubbleSmallBubbleNotePlace1; 
	public GameObject TutorialBubbleSmallBubbleNotePlace2;
	public GameObject TutorialBubbleSmallBubbleNotePlace3;
	public GameObject TutorialBubbleSmallBubbleNotePlace4; 
	public GameObject TutorialBubbleSmallBubbleNote1; 
	public GameObject TutorialBubbleSmallBubbleNote2;
	public GameObject TutorialBubbleSmallBubbleNote3;
	public GameObject TutorialBubbleSmallBubbleNote4; 
	public bool PlayerPassdAndFailed; 
	public bool BigBubbleShouldBeInMousePosition=true;
	public bool playerPressedForCheckOFSoundOf; 
		

	
	
	/// <summary>
	/// Caches the small-bubble, note, shadow-woman and tutorial-manager components once; all
	/// referenced objects must be assigned before Awake runs.
	/// </summary>
	public void Awake() {
		
		targetScript_bubble_small_1=(DragSmallBubble)bubble_small_1.GetComponent(typeof(DragSmallBubble));
		targetScript_bubble_small_2=(DragSmallBubble)bubble_small_2.GetComponent(typeof(DragSmallBubble));
		targetScript_bubble_small_3=(DragSmallBubble)bubble_small_3.GetComponent(typeof(DragSmallBubble));
		targetScript_bubble_small_last=(DragSmallBubble)last_bubble_small.GetComponent(typeof(DragSmallBubble));
		targetScript_shadow_woman=(smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
		targetScript_BubbleNote1=(bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote2=(bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote3=(bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
		targetScript_BubbleNote4=(bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
		targetScript_tutorialManager=(tutorialManager)tutorialManagerobeject.GetComponent(typeof(tutorialManager)); 

		
	}
	
	
	/// <summary>
	/// The colour is read here, after the big bubble is hidden but before any miss can set it to
	/// black.
	/// </summary>
	public void Start() {
		bubbleBig.renderer.enabled=false;
		BubbleBigDragoriginalColor=bubbleBig.renderer.material.GetColor ("_Color");
		bubble_outerglow.renderer.enabled=false;
	}
	
	/// <summary>
	/// A press is accepted only while pressable; it is reported to the manager and arms the
	/// one-shot failure check at the top of Update.
	/// </summary>
	public void OnMouseDown () {
		if (InPressableArea) {
			PlayerPressed=true;
			targetScript_tutorialManager.BubbleDragWasPrassed=true;
			playerPressedForCheckOFSoundOf=true; 
		}
	}
	
	/// <summary>
	/// OnMouseUpAsButton fires only when the button is released over the same collider it was
	/// pressed on; such a release during a drag counts as a miss.
	/// </summary>
	public void OnMouseUpAsButton () {
		if (PlayerPressed) {
		PlayerPressed=false; 
		bubbleBig.renderer.enabled=false;
		missed=true;	
		PlayerPassdAndFailed=true; 
		}
	}



	
	public void Update() {
		//if passed and failed last bubble, then show - shadow woman said your child
		if (!targetScript_tutorialManager.PlayerPassedFirstDragBubble && playerPressedForCheckOFSoundOf && targetScript_bubble_small_last.missed2) {
			targetScript_tutorialManager.BubbleDragWasPrassedButFailed=true;
			playerPressedForCheckOFSoundOf=false; 
		}


		// After the manager's first tutorial bubble press, the group scrolls left at 7 units per
		// second. On the first such frame it is then snapped to the starting place, which
		// overrides that frame's move.
		if (targetScript_tutorialManager.FirstTutorialBubbleWasPressed) {
		BubbleDragAllGroup.transform.Translate(new Vector2(-7,0)*Time.deltaTime);//this line is also sterting the bubbles moving
				if (!GoToStartingPlace) {//send the bubble drag tutorial to its starting place
					BubbleDragAllGroup.transform.position=TutorialBubbleDragStartingPlace.transform.position;
					GoToStartingPlace=true; 
				}	


		}
		// The bubble becomes pressable once it is less than distanceFromShadowWoman to the right
		// of the woman. For example, with the default 3 and the woman at x 0, x 3.5 is not
		// pressable (0.5≥0) but x 2.9 is (−0.1<0). Only the miss handling below clears this flag.
		if (!(transform.position.x - distanceFromShadowWoman >= shadow_woman.transform.position.x))  {
			InPressableArea=true;
		}
		
		
		var mousex=0.0f;
		var mousey=0.0f;
		var zdistance=0.0f;
		if (InPressableArea) {
			mousex=Input.mousePosition.x;
			mousey=Input.mousePosition.y;
			zdistance=Camera.main.transform.position.z-transform.position.z;
			
		}
	// Interaction is allowed only while the bubble is right of the woman's x minus 1.8 (right of
	// −1.8 when she stands at 0) and the tutorial is not yet passed.
	if (!(transform.position.x<= shadow_woman.transform.position.x-1.8f) && !PlayerPassdBubbleDragTutorial) {//this is to prevent bubble to be relocated back to shadow woman middle

			if(InPressableArea) {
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
				}
				else
				{
					// Following stops once the miss check clears BigBubbleShouldBeInMousePosition;
					// the fixed z is the distance from the camera that ScreenToWorldPoint uses.
					if (BigBubbleShouldBeInMousePosition)  transform.position=Camera.main.ScreenToWorldPoint(new Vector3(mousex,  mousey, 122.2494f));
					
					
					PreGlow.renderer.enabled=false; 
					PreGlow2.renderer.enabled=false; 
					PreGlow3.renderer.enabled=false; 
					// All four small bubbles become collectable together, with no required order.
					targetScript_bubble_small_1.PossibleToCollect=true;
					targetScript_bubble_small_2.PossibleToCollect=true;
					targetScript_bubble_small_3.PossibleToCollect=true;
					targetScript_bubble_small_last.PossibleToCollect=true;
					
				}
					
			}
	}

			
		// Success needs all four bubbles collected. It plays the collected animation once and
		// sends the notes every frame. It also sets both pass flags, which closes the interaction
		// block above and stops the failure handling below.
		if (targetScript_bubble_small_last.bubble_small_collected && targetScript_bubble_small_1.bubble_small_collected && targetScript_bubble_small_2.bubble_small_collected && targetScript_bubble_small_3.bubble_small_collected) {
			if (!BubbleDragCollectedAnimationWasPlayed) {
				animation.Play("BubbleCollectedAnimationV3");
				BubbleDragCollectedAnimationWasPlayed=true;
			}
			targetScript_BubbleNote1.go_to_shadow_woman=true; 
			targetScript_BubbleNote2.go_to_shadow_woman=true; 
			targetScript_BubbleNote3.go_to_shadow_woman=true; 
			targetScript_BubbleNote4.go_to_shadow_woman=true; 
			targetScript_tutorialManager.PlayerPassedFirstDragBubble=true; 
			PlayerPassdBubbleDragTutorial=true;
		}
		
		
		// Once the last small bubble lies left of the big bubble, the big bubble and glow are
		// hidden; the notes are hidden only before a pass, so collected notes stay visible on
		// their way to the woman.
		if(!(last_bubble_small.transform.position.x>=bubbleBig.transform.position.x)) {
			bubbleBig.renderer.enabled=false; 
			bubble_outerglow.renderer.enabled=false; 
			if (!targetScript_tutorialManager.PlayerPassedFirstDragBubble) {
				Bubble_note1.renderer.enabled=false; 
				Bubble_note2.renderer.enabled=false; 
				Bubble_note3.renderer.enabled=false; 
				Bubble_note4.renderer.enabled=false; 
			}
		
		}
		// There are two ways to miss: the big bubble ends up more than 1.5 units left of the
		// woman, or the first small bubble passes the left end place. Mouse following is turned
		// off unless the collected animation is currently playing.
		if (transform.position.x<shadow_woman.transform.position.x-1.5f || !(bubble_small_1.transform.position.x>=TutorailDragBubbleLeftScreenEndPlace.transform.position.x)) {
			missed=true;
			if (!animation["BubbleCollectedAnimationV3"].enabled) BigBubbleShouldBeInMousePosition=false; //though hard to tell, useful for when click and but player failed

		}

		// Applies only before the tutorial is passed and repeats every frame while missed stays
		// true. Setting smallBubblesAppeared to true keeps the not-pressed branch above from
		// setting ShowBubble on the small bubbles again.
		if (!PlayerPassdBubbleDragTutorial && missed) {
			if (targetScript_tutorialManager.BubbleDragWasPrassed) targetScript_tutorialManager.BubbleDragWasPrassedButFailed=true;
			bubbleBig.renderer.material.SetColor("_Color", Color.black);
			PreGlow.renderer.enabled=false;
			PreGlow2.renderer.enabled=false;
			PreGlow3.renderer.enabled=false;
			bubble_outerglow.renderer.enabled=false;
			
			InPressableArea=false;
			targetScript_bubble_small_1.ShowBubble=false; 
			targetScript_bubble_small_2.ShowBubble=false; 
			targetScript_bubble_small_3.ShowBubble=false; 
			targetScript_bubble_small_last.ShowBubble=false; 
			smallBubblesAppeared=true;


			Bubble_note1.renderer.enabled=false; 
			Bubble_note2.renderer.enabled=false; 
			Bubble_note3.renderer.enabled=false; 
			Bubble_note4.renderer.enabled=false;
			targetScript_bubble_small_1.missed=true;
			targetScript_bubble_small_2.missed=true;
			targetScript_bubble_small_3.missed=true; 
			targetScript_bubble_small_last.missed=true;


			// The loop reset waits for the first small bubble to scroll past the left end place,
			// so a miss from drifting past the woman keeps the bubble black until then. The reset
			// sets the static note counter to 4, restores the colour, and tells each small bubble
			// to restart. It then puts the group, big bubble, small bubbles and notes back at
			// their anchor objects, re-shows the PreGlows, re-enables following and clears missed.
			// InPressableArea stays false until the distance check sets it again.
			if (!(bubble_small_1.transform.position.x>=TutorailDragBubbleLeftScreenEndPlace.transform.position.x)) {
				TextMeshNoteCounter.NumberOfNoteCollected=4; 
				bubbleBig.renderer.material.color= BubbleBigDragoriginalColor;
				PlayerPressed=false; 
				targetScript_bubble_small_1.RestartForTutorialDrag=true;
				targetScript_bubble_small_2.RestartForTutorialDrag=true;
				targetScript_bubble_small_3.RestartForTutorialDrag=true;
				targetScript_bubble_small_last.RestartForTutorialDrag=true;
				BubbleDragAllGroup.transform.position=TutorialBubbleDragStartingPlace.transform.position;
				transform.position=BubbleDragTutorialBigBubblePlace.transform.position;
				bubble_small_1.transform.position=BubbleDragTutorialBubbleSmallPlace1.transform.position;
				bubble_small_2.transform.position=BubbleDragTutorialBubbleSmallPlace2.transform.position;
				bubble_small_3.transform.position=BubbleDragTutorialBubbleSmallPlace3.transform.position;
				last_bubble_small.transform.position=BubbleDragTutorialBubbleSmallPlace4.transform.position;
				TutorialBubbleSmallBubbleNote1.transform.position=TutorialBubbleSmallBubbleNotePlace1.transform.position;
				TutorialBubbleSmallBubbleNote2.transform.position=TutorialBubbleSmallBubbleNotePlace2.transform.position;
				TutorialBubbleSmallBubbleNote3.transform.position=TutorialBubbleSmallBubbleNotePlace3.transform.position;
				TutorialBubbleSmallBubbleNote4.transform.position=TutorialBubbleSmallBubbleNotePlace4.transform.position;
				smallBubblesAppeared=false; 
				PreGlow.renderer.enabled=true;
				PreGlow2.renderer.enabled=true;
				PreGlow3.renderer.enabled=true;
				bubbleBig.renderer.enabled=false;
				BigBubbleShouldBeInMousePosition=true; 
				missed=false;
			}
		}
	}//void Update
}
