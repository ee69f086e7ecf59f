/*
 * Drives a tutorial big bubble that, once the shadow woman's TutorialStart flag is set, jumps to a
 * start marker and then scrolls left at 7 units per second. When its x comes within
 * distanceFromShadowWoman of hers, its glow and sprite appear, and a click sends the four note
 * objects toward her and sets the tutorial manager's FirstTutorialBubbleWasPressed flag. If it
 * passes her unpressed, it turns black and shows three black bubbles. Once it is left of the
 * left-screen end marker, it asks the manager for another bubble and resets to the start marker.
 * OnMouseDown and Update share state through InPressableArea and PlayerPressed.
 */
using UnityEngine;

public class bubbleBigPressBlackTutorial1 : MonoBehaviour {

	public GameObject bubble_outerglow;
	public GameObject bubbleBig;
	public GameObject shadow_woman;
	public int distanceFromShadowWoman;
	public bool InPressableArea;
	public bool PlayerPressed;
	public GameObject Bubble_note1,Bubble_note2,Bubble_note3,Bubble_note4;
	public bool BubbleBigAnimationStarted;
	public int MusicwrongTimeCounter;
	public bool PlayMusicWrong;
	public GameObject PreGlow;
	public GameObject BubbleBlack1,BubbleBlack2,BubbleBlack3;
	public bool DontShowBlackBubbles;
	public GameObject TutorialFirstNote;
	public bool TutorialFirstNotePlayed;
	public GameObject FirstTutorialBubblePlace;
	public GameObject FirstTutorialBubbleLeftScreenEndPlace;
	public GameObject tutorialManagerobeject;
	public bool NewFirstTurorailBubbleInstantiated;
	public bool thisIsNotTheFistTimeThisBubbleIsHere2;
	public bool GoToStartingPlace;
	public Color originalColor;
	public bool cahngeAlphaToZeroAnimationPlayed;
	public bool glowTo0Alphaanimationplayed;
	// Use this for initialization
	public void Start () {
	
		bubble_outerglow.renderer.enabled=false;
		// Caches the starting tint before any frame turns it black, so the reset branch can
		// restore it.
		originalColor= bubbleBig.renderer.material.GetColor("_Color");
		bubbleBig.renderer.enabled=false;

	}

	public void OnMouseDown()
	{
		if(InPressableArea)
		{
			PlayerPressed=true;
			// The first tutorial note plays once; later presses on new passes still set
			// PlayerPressed but stay silent.
			if(!TutorialFirstNotePlayed)
			{
				TutorialFirstNote.audio.Play();
				TutorialFirstNotePlayed=true;
			}

		}
		
	}

	// Update is called once per frame
	public void Update () {
		// Both lookups repeat every frame and are cast directly, so a missing component makes
		// Update throw.
		tutorialManager targetScript_tutorialManager= (tutorialManager)tutorialManagerobeject.GetComponent(typeof (tutorialManager));
		smooth_moves_shadow_woman targetScript_smooth_moves_shadow_woman= (smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof (smooth_moves_shadow_woman));
		if (targetScript_smooth_moves_shadow_woman.TutorialStart)
		{
			// GoToStartingPlace latches, so the jump to the start marker happens only on the first
			// tutorial frame; after that the bubble moves on from wherever it is.
			if (!GoToStartingPlace)
			{
				transform.position=FirstTutorialBubblePlace.transform.position;
				GoToStartingPlace=true;
			}
			// Local-space translate: with no rotation, x drops 7 per second, about 0.117 per frame
			// at 60 fps.
			transform.Translate ((new Vector2(-7.0f,0))* Time.deltaTime);

		}
		
		if ((transform.position.x -10) < shadow_woman.transform.position.x  && !BubbleBigAnimationStarted)
		{
			BubbleBigAnimationStarted=true;
			
		}
		// Example: with distanceFromShadowWoman 20 and the woman at x 0, the window opens once
		// bubble x is below 20. Glow and sprite are re-enabled on every frame inside the window,
		// so the pressed branch must come after them to hide them again in the same frame.
		if ((transform.position.x - distanceFromShadowWoman) < shadow_woman.transform.position.x)
			
		{
			InPressableArea=true;
			bubble_outerglow.renderer.enabled=true;
			bubbleBig.renderer.enabled=true;
			// PlayerPressed is not cleared in this class, so after a press this branch runs on
			// every frame the bubble is inside the window.
			if (PlayerPressed)
			{
				bubble_outerglow.renderer.enabled=false;
				bubbleBig.renderer.enabled=false;
				PreGlow.renderer.enabled=false;
				bubble_note targetScript_BubbleNote1= (bubble_note)Bubble_note1.GetComponent(typeof (bubble_note));
				targetScript_BubbleNote1.go_to_shadow_woman=true;

				bubble_note targetScript_BubbleNote2= (bubble_note)Bubble_note2.GetComponent(typeof (bubble_note));
				targetScript_BubbleNote2.go_to_shadow_woman=true;

				bubble_note targetScript_BubbleNote3= (bubble_note)Bubble_note3.GetComponent(typeof (bubble_note));
				targetScript_BubbleNote3.go_to_shadow_woman=true;

				bubble_note targetScript_BubbleNote4= (bubble_note)Bubble_note4.GetComponent(typeof (bubble_note));
				targetScript_BubbleNote4.go_to_shadow_woman=true;
				// Blocks the black-bubble miss display below for as long as this object lives.
				DontShowBlackBubbles=true;
								targetScript_tutorialManager.FirstTutorialBubbleWasPressed=true;
				
			}

			// Past the woman, InPressableArea ends each frame false, so clicks arriving between
			// frames are ignored.
			if (transform.position.x < shadow_woman.transform.position.x )
			{
				bubbleBig.renderer.material.SetColor("_Color", Color.black);
				bubble_outerglow.renderer.enabled=false;
				InPressableArea=false;
				Bubble_note1.renderer.enabled=false;
				Bubble_note2.renderer.enabled=false;
				Bubble_note3.renderer.enabled=false;
				Bubble_note4.renderer.enabled=false;
				PreGlow.renderer.enabled=false;

				if (!DontShowBlackBubbles)
				{
					BubbleBlack1.renderer.enabled=true;
					BubbleBlack2.renderer.enabled=true;
					BubbleBlack3.renderer.enabled=true;
					// True when bubble x is below the end marker's x, meaning the bubble has
					// scrolled past the left end.
					if (!(FirstTutorialBubbleLeftScreenEndPlace.transform.position.x <= transform.position.x))
					{
						targetScript_tutorialManager.BringNotherFirstBubble2=true;
						BubbleBlack1.renderer.enabled=false;
						BubbleBlack2.renderer.enabled=false;
						BubbleBlack3.renderer.enabled=false;
						bubbleBig.renderer.material.color=originalColor;
						// The flag is set and then cleared straight after, so this hides the
						// sprite on every pass through the reset; the window check shows it again
						// when the bubble comes back.
						if (!cahngeAlphaToZeroAnimationPlayed)
						{
							bubbleBig.renderer.enabled=false;
							cahngeAlphaToZeroAnimationPlayed=true;
						}
						cahngeAlphaToZeroAnimationPlayed=false;
						PreGlow.renderer.enabled=true;
						// Back at the start marker, x is again right of the woman, so the miss
						// branch stops on the next frame.
						transform.position=FirstTutorialBubblePlace.transform.position;
						BubbleBigAnimationStarted=false;
						glowTo0Alphaanimationplayed=false;
						
					}
				}
				
			}
				
		}
		
	}
}
