/*
 * Tutorial version of the large bubble. It loops until the player presses it, then tells
 * tutorialManager and sends its notes to the woman. When the woman's script reports TutorialStart,
 * the bubble snaps once to FirstTutorialBubblePlace and scrolls left. If it crosses LightEndPlace
 * unpressed, its black companions show. After it passes FirstTutorialBubbleLeftScreenEndPlace, it
 * asks the manager for another bubble, restores its color and glows, and jumps back to the start
 * place to try again.
 */
using UnityEngine;

public class bubbleBigPressBlackTutorial : MonoBehaviour
{
				public GameObject bubble_outerglow;
				public GameObject bubbleBig;
				public GameObject shadow_woman;
				public int distanceFromShadowWoman;
				public bool InPressableArea;
				public bool PlayerPressed;
				public GameObject Bubble_note1;
				public GameObject Bubble_note2;
				public GameObject Bubble_note3;
				public GameObject Bubble_note4;
				public bool BubbleBigAnimationStarted;
				public int MusicwrongTimeCounter;
				public bool PlayMusicWrong;
				public GameObject PreGlow;
				public GameObject PreGlow2;
				public GameObject PreGlow3;
				
				smooth_moves_shadow_woman targetScript_shadowWoman;
				
				
				public GameObject BubbleBlack1;
				public GameObject BubbleBlack2;
				public GameObject BubbleBlack3;
				
				public bool DontShowBlackBubbles;
	
				bubble_note targetScript_BubbleNote1;
				bubble_note targetScript_BubbleNote2;
				bubble_note targetScript_BubbleNote3;
				bubble_note targetScript_BubbleNote4;
					
				
				public GameObject TutorialFirstNote;
				public bool TutorialFirstNotePlayed;
				
				public GameObject FirstTutorialBubblePlace;
				
				
				public GameObject FirstTutorialBubbleLeftScreenEndPlace;
				
				tutorialManager targetScript_tutorialManager;
				public GameObject tutorialManagerobeject;
				
				public bool NewFirstTurorailBubbleInstantiated;
				public bool thisIsNotTheFistTimeThisBubbleIsHere2;
				
				public bool GoToStartingPlace;
				
				public Color originalColor;
				
				public bool cahngeAlphaToZeroAnimationPlayed;

				public bool glowTo0Alphaanimationplayed;
				
				public GameObject LightEndPlace;
				bool BubbleCollectedAnimationWasPlayed;
	// Use this for initialization
	void Awake ()
	{
					// Caches the woman's script, the four note scripts and the tutorial manager
					// once. Every referenced object must carry the named component.
					targetScript_shadowWoman = (smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
					
					targetScript_BubbleNote1 = (bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
					targetScript_BubbleNote2 = (bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
					targetScript_BubbleNote3 = (bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
					targetScript_BubbleNote4 = (bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
					
					targetScript_tutorialManager = (tutorialManager)tutorialManagerobeject.GetComponent(typeof(tutorialManager));
				
				
	}
	
	// Use this for initialization
	void Start ()
	{
					bubble_outerglow.renderer.enabled = false;
					// The color is captured before anything recolors it, so each reset can restore
					// it after the pass-by turned it black.
					originalColor = bubbleBig.renderer.material.GetColor("_Color");
					
					bubbleBig.renderer.enabled = false;
	
	}
	
	void OnMouseDown(){
				if (InPressableArea == true) {
						PlayerPressed = true;
						// The tutorial note sounds only on the first accepted press.
						if(TutorialFirstNotePlayed == false)
							{
								TutorialFirstNote.audio.Play();
								TutorialFirstNotePlayed = true;
							}
				}
	}

    // Update is called once per frame
    void Update()
    {
		if(targetScript_shadowWoman.TutorialStart == true)
		{
			// Snaps to the start place once. Later resets move the bubble there directly instead
			// of coming through this flag.
			if(GoToStartingPlace == false)
			{
				this.transform.position = FirstTutorialBubblePlace.transform.position;
				GoToStartingPlace = true;
			}
				
			this.transform.Translate(new Vector2(-7 , 0)*Time.deltaTime);
		
		}


        // Example: distanceFromShadowWoman=3 and LightEndPlace at x=5 make the bubble pressable
        // below x=9.5. Unlike the other variants, glow and bubble are enabled here even after a
        // press.
        if (this.transform.position.x - distanceFromShadowWoman - 1.5f < LightEndPlace.transform.position.x)
        {
            InPressableArea = true;
			bubble_outerglow.renderer.enabled = true;
			bubbleBig.renderer.enabled = true;
			
						if (PlayerPressed == true) {
							
							if (BubbleCollectedAnimationWasPlayed == false)
                            {
					            animation.Play("BubbleCollectedAnimationV3");
						        BubbleCollectedAnimationWasPlayed = true;
                            }
							
								PreGlow.renderer.enabled=false;
								PreGlow2.renderer.enabled=false;
								PreGlow3.renderer.enabled=false;
				
				
				
								
								targetScript_BubbleNote1.go_to_shadow_woman = true;	

								targetScript_BubbleNote2.go_to_shadow_woman = true;
	
								targetScript_BubbleNote3.go_to_shadow_woman = true;

								targetScript_BubbleNote4.go_to_shadow_woman = true;
								
								DontShowBlackBubbles = true;
					
								// Signals the tutorial manager on every pressed frame in range;
								// the write is idempotent.
								targetScript_tutorialManager.FirstTutorialBubbleWasPressed = true;
						}

           	 if (this.transform.position.x < LightEndPlace.transform.position.x) 
						{
				
                			bubbleBig.renderer.material.SetColor("_Color", Color.black);
                			bubble_outerglow.renderer.enabled = false;
		        			InPressableArea = false;
							Bubble_note1.renderer.enabled=false;
							Bubble_note2.renderer.enabled=false;
							Bubble_note3.renderer.enabled=false;
							Bubble_note4.renderer.enabled=false;
							PreGlow.renderer.enabled=false;
				
				
							// An unpressed pass shows only the first two black bubbles.
							// BubbleBlack3 is touched only when they are all hidden at reset.
							if (DontShowBlackBubbles == false)
							{
								BubbleBlack1.renderer.enabled = true;
								BubbleBlack2.renderer.enabled = true;
								
								BubbleBlack1.renderer.material.SetColor("_Color", Color.black);
								BubbleBlack2.renderer.material.SetColor("_Color", Color.black);
								PreGlow.renderer.enabled=false;
								PreGlow2.renderer.enabled=false;
								PreGlow3.renderer.enabled=false;
								
								// Once far enough left, the bubble resets for another attempt.
								// GoToStartingPlace is left true, so the repositioning is done
								// below.
								if (this.transform.position.x < FirstTutorialBubbleLeftScreenEndPlace.transform.position.x)
								{
										targetScript_tutorialManager.BringNotherFirstBubble2 = true;
										BubbleBlack1.renderer.enabled = false;
										BubbleBlack2.renderer.enabled = false;
										BubbleBlack3.renderer.enabled = false;
										
										
										bubbleBig.renderer.material.color = originalColor;
										// The flag is set and then cleared in the same frame. Each
										// reset therefore hides bubbleBig and leaves the flag
										// false for the next pass.
										if (cahngeAlphaToZeroAnimationPlayed == false)
										{
											bubbleBig.renderer.enabled = false;
											cahngeAlphaToZeroAnimationPlayed = true;
											
										}
										
										cahngeAlphaToZeroAnimationPlayed = false;
										
										PreGlow.renderer.enabled=true;
										PreGlow2.renderer.enabled=true;
										PreGlow3.renderer.enabled=true;
										// Jumping back right of LightEndPlace takes the bubble out
										// of the pressable area, so the glow is enabled again on
										// the next approach.
										this.transform.position = FirstTutorialBubblePlace.transform.position;
										
										BubbleBigAnimationStarted = false;
										
										glowTo0Alphaanimationplayed = false;
										
										
								}
								
							}
            				}
							
						}
			
		}
		
}
