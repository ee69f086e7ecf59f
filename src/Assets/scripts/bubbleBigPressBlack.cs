/*
 * Handles a large collectible bubble timed against shadow_woman, or against ShadowWomanReplacement
 * when IfUsintShadowWomanReplacmentPut1 is non-zero. Approaching it enables its glow and accepts a
 * click. A click plays the collected animation, sends the four notes toward the woman, and tells
 * MusicCodeVer2 and the woman's script that nothing was missed. Passing it unpressed turns it and
 * its black companions black and sets missed on both scripts. MusicChanged is set on either path,
 * so whichever outcome comes first in a frame wins and the other never writes missed.
 */
using UnityEngine;

public class bubbleBigPressBlack : MonoBehaviour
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
				public GameObject original_sound;
				public GameObject wrong_sound;
				public GameObject PreGlow;
				public GameObject PreGlow2;
				public GameObject PreGlow3;
				public GameObject PreGlow4;
				public GameObject StarsMusic;
				bool StarsMusicStarted;
				
				public GameObject ParkWithFadeToSkyNoSky;
				public GameObject ParkWithFadeToSkyNoSkyWrong;
				public bool MissedAnimationPlayed;
				
				public bool MusicChanged;
				bool BubbleCollectedAnimationWasPlayed;
				
				public bool ternOnMusicCounter;
				
				MusicCodeVer2 targetScriptMusicCodeVer2;
				
				smooth_moves_shadow_woman targetScriptShadowWoman;
				
				
				
				public GameObject BubbleBlack1;
				public GameObject BubbleBlack2;
				public GameObject BubbleBlack3;
				
				public bool DontShowBlackBubbles;
				public int NumberForSpacialBubbleBehavior;
				public bool FirstBubbleOnCloudRunningIsHere;
	            public bool FirstBubbleOnCloudRunningGlowAppeared;
	
				bubble_note targetScript_BubbleNote1;
				bubble_note targetScript_BubbleNote2;
				bubble_note targetScript_BubbleNote3;
				bubble_note targetScript_BubbleNote4;
				
				public GameObject MusicCodeVer2Object;
	
	            public bool MusicVolumeWentUp;

				public GameObject LightEndPlace;
				
	public int IfUsintShadowWomanReplacmentPut1;
	public GameObject ShadowWomanReplacement;
	// Use this for initialization
	void Awake ()
	{
				// Component lookups are cached once in Awake so Update can write flags without
				// searching each frame. Every referenced object must carry the named component.
				targetScriptMusicCodeVer2 = (MusicCodeVer2)MusicCodeVer2Object.GetComponent(typeof(MusicCodeVer2));
				targetScriptShadowWoman = (smooth_moves_shadow_woman)shadow_woman.GetComponent(typeof(smooth_moves_shadow_woman));
				
				targetScript_BubbleNote1 = (bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
				targetScript_BubbleNote2 = (bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
				targetScript_BubbleNote3 = (bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
				targetScript_BubbleNote4 = (bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
			
	}
	
	// Use this for initialization
	void Start ()
	{
	
					bubble_outerglow.renderer.enabled = false;
					bubbleBig.renderer.enabled = false;
					
	
					// Sorting order 5 keeps the three pre-glows drawn above lower-ordered sprites.
					// PreGlow4 is not adjusted here.
					PreGlow.renderer.sortingOrder = 5;
					PreGlow2.renderer.sortingOrder = 5;
					PreGlow3.renderer.sortingOrder = 5;
	
	}
	
	void OnMouseDown(){
				// Only records the press; all effects happen in the next Update, and only while
				// the area flag is set.
				if (InPressableArea == true) {
						PlayerPressed = true;
				}
	}

    // Update is called once per frame
    void Update()
    {
			
		// Mode 1 keeps the pre-glows hidden until FirstBubbleOnCloudRunningIsHere turns true. It
		// then shows them once and latches, so this block stops touching them afterwards.
		if (NumberForSpacialBubbleBehavior == 1) {
			if(FirstBubbleOnCloudRunningGlowAppeared == false){
				
			if (FirstBubbleOnCloudRunningIsHere == false){
				PreGlow.renderer.enabled = false;
				PreGlow2.renderer.enabled = false;
				PreGlow3.renderer.enabled = false;
			}
			else{
				PreGlow.renderer.enabled = true;
				PreGlow2.renderer.enabled = true;
				PreGlow3.renderer.enabled = true;
				FirstBubbleOnCloudRunningGlowAppeared = true;
			}
		}
		}
		
		
		// Zero means the real shadow_woman is the reference. Any other value switches every
		// distance test to ShadowWomanReplacement, and that branch skips the stars music and the
		// collected animation.
		if (IfUsintShadowWomanReplacmentPut1==0) {
				 
        // Example: bubble at x=20 with distanceFromShadowWoman=3 becomes pressable once the woman
        // passes x=17.
        if (this.transform.position.x - distanceFromShadowWoman < shadow_woman.transform.position.x) {
            InPressableArea = true;
			
			if(NumberForSpacialBubbleBehavior == 1)
			{
				// In mode 1, StarsMusic starts on the first frame the area is reached. The flag
				// keeps Play from restarting the clip every frame.
				if(StarsMusicStarted == false){
				StarsMusic.audio.Play();
					StarsMusicStarted = true;
				}
			}
				
						// The outer glow and bubble stay on while waiting for a press. After a
						// press the collected animation takes over the bubble's look.
						if (PlayerPressed == false) {
								bubble_outerglow.renderer.enabled = true;
								bubbleBig.renderer.enabled = true;
								
						} else {
                            if (BubbleCollectedAnimationWasPlayed == false)
                            {
					            animation.Play("BubbleCollectedAnimationV3");
						        BubbleCollectedAnimationWasPlayed = true;
                            }
								PreGlow.renderer.enabled=false;
								PreGlow2.renderer.enabled=false;
								PreGlow3.renderer.enabled=false;
				
				
							// Clears missed on both scripts only once. Later frames of the pressed
							// branch leave those flags alone.
							if(MusicVolumeWentUp == false)
							{
								targetScriptMusicCodeVer2.missed=false;
								targetScriptShadowWoman.missed = false;
								MusicVolumeWentUp = true;
							}
				
								
				
								
								targetScript_BubbleNote1.go_to_shadow_woman = true;	

								targetScript_BubbleNote2.go_to_shadow_woman = true;
	
								targetScript_BubbleNote3.go_to_shadow_woman = true;

								targetScript_BubbleNote4.go_to_shadow_woman = true;
								
								// Marks the bubble as collected, so the pass-by branch below will
								// not blacken the three black bubbles.
								DontShowBlackBubbles = true;
								
								if (MusicChanged == false)
								{
									MusicChanged = true;
									
								}
						}

           	 // The 1.5 margin lets the woman get 1.5 units beyond the bubble before it counts as
           	 // passed. Example: woman at x=10 passes a bubble at x<8.5.
           	 if (this.transform.position.x < shadow_woman.transform.position.x -1.5f) 
						{
							if (MissedAnimationPlayed == false)
							{
								MissedAnimationPlayed = true;
							}
							
				
				
                			bubbleBig.renderer.material.SetColor("_Color", Color.black);
							
                			bubble_outerglow.renderer.enabled = false;
		        			InPressableArea = false;
							Bubble_note1.renderer.enabled=false;
							Bubble_note2.renderer.enabled=false;
							Bubble_note3.renderer.enabled=false;
							Bubble_note4.renderer.enabled=false;
							PreGlow.renderer.enabled=false;
							PreGlow2.renderer.enabled=false;
							PreGlow3.renderer.enabled=false;
				
				
							// Only recolors when no press happened, so a collected bubble leaves
							// its black companions untouched.
							if (DontShowBlackBubbles == false)
							{
								BubbleBlack1.renderer.material.SetColor("_Color", Color.black);
								BubbleBlack2.renderer.material.SetColor("_Color", Color.black);
								BubbleBlack3.renderer.material.SetColor("_Color", Color.black);
							}
											
							
							// A press sets MusicChanged first, even on the same frame as the pass.
							// In that case missed stays false; it is set true only when the bubble
							// went by unpressed.
							if (MusicChanged == false)
								{
									
									targetScriptMusicCodeVer2.missed=true;
									targetScriptShadowWoman.missed = true;
									
									MusicChanged = true;
									
								}
								// Counts frames after the pass while ternOnMusicCounter is on. The
								// flag turns itself off on the frame the count equals 5; starting
								// from 0 that is the fifth frame.
								if(ternOnMusicCounter == true)
								{
									MusicwrongTimeCounter = MusicwrongTimeCounter + 1;
									if(MusicwrongTimeCounter == 5)
									{
										ternOnMusicCounter = false;
									}
								}
            				}
							
						}
		}else{
			// Same flow as the branch above, measured against ShadowWomanReplacement. Here a press
			// hides the bubble and glow directly instead of playing the collected animation.
			if (this.transform.position.x - distanceFromShadowWoman < ShadowWomanReplacement.transform.position.x) {
            InPressableArea = true;
				
						if (PlayerPressed == false) {
								bubble_outerglow.renderer.enabled = true;
								bubbleBig.renderer.enabled = true;
								
						} else {
								bubble_outerglow.renderer.enabled = false;
            					bubbleBig.renderer.enabled = false;
								PreGlow.renderer.enabled=false;
								PreGlow2.renderer.enabled=false;
								PreGlow3.renderer.enabled=false;
				
				
							if(MusicVolumeWentUp == false)
							{
								targetScriptMusicCodeVer2.missed=false;
								targetScriptShadowWoman.missed = false;
								MusicVolumeWentUp = true;
							}
				
								
				
								
								targetScript_BubbleNote1.go_to_shadow_woman = true;	

								targetScript_BubbleNote2.go_to_shadow_woman = true;
	
								targetScript_BubbleNote3.go_to_shadow_woman = true;

								targetScript_BubbleNote4.go_to_shadow_woman = true;
								
								DontShowBlackBubbles = true;
								
								if (MusicChanged == false)
								{
									MusicChanged = true;
									
								}
						}

           	 if (this.transform.position.x < ShadowWomanReplacement.transform.position.x - 1.5f) 
						{
				
                			bubbleBig.renderer.material.SetColor("_Color", Color.black);
                			bubble_outerglow.renderer.enabled = false;
		        			InPressableArea = false;
							Bubble_note1.renderer.enabled=false;
							Bubble_note2.renderer.enabled=false;
							Bubble_note3.renderer.enabled=false;
							Bubble_note4.renderer.enabled=false;
							PreGlow.renderer.enabled=false;
							PreGlow2.renderer.enabled=false;
							PreGlow3.renderer.enabled=false;
				
				
							if (DontShowBlackBubbles == false)
							{
								BubbleBlack1.renderer.material.SetColor("_Color", Color.black);
								BubbleBlack2.renderer.material.SetColor("_Color", Color.black);
								BubbleBlack3.renderer.material.SetColor("_Color", Color.black);
							}
											
							
							if (MusicChanged == false)
								{
									
									targetScriptMusicCodeVer2.missed=true;
									targetScriptShadowWoman.missed = true;
									
									MusicChanged = true;
									
								}
								if(ternOnMusicCounter == true)
								{
									MusicwrongTimeCounter = MusicwrongTimeCounter + 1;
									if(MusicwrongTimeCounter == 5)
									{
										ternOnMusicCounter = false;
									}
								}
            				}
							
						}
			
		}
			
		}
		/// <summary>
		/// Switches audio by silencing the normal park track and raising the wrong track to full
		/// volume, then logs the switch.
		/// </summary>
		void MusicChange()
	{
		ParkWithFadeToSkyNoSky.audio.volume = 0;
		ParkWithFadeToSkyNoSkyWrong.audio.volume =1;
		
		print("IsInMusicChange");

	}
	
}
