/*
 * A variant of the large bubble for the sky city view. While the woman's script reports
 * EnterSkyCityView, it scrolls left at 7 units per second. Pressability and the pass-by test are
 * measured against LightEndPlace rather than the woman. A click plays the collected animation once
 * and sends the four notes to the woman. Passing LightEndPlace unpressed blackens the bubble and
 * hides its glow, notes and pre-glows. No missed flag is sent to other scripts.
 */
using UnityEngine;

public class bubbleBigPressBlackSkyCityView : MonoBehaviour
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
				
				public GameObject ParkWithFadeToSkyNoSky;
				public GameObject ParkWithFadeToSkyNoSkyWrong;

				
				public bool MusicChanged;
				bool BubbleCollectedAnimationWasPlayed;
				
				public bool ternOnMusicCounter;
				
				
				
				smooth_moves_shadow_woman targetScriptShadowWoman;
				
				
				
				public GameObject BubbleBlack1;
				public GameObject BubbleBlack2;
				public GameObject BubbleBlack3;
				
				public bool DontShowBlackBubbles;
	
				bubble_note targetScript_BubbleNote1;
				bubble_note targetScript_BubbleNote2;
				bubble_note targetScript_BubbleNote3;
				bubble_note targetScript_BubbleNote4;
				
				public GameObject LightEndPlace;
				public GameObject LightStartPlace;
				
	public int ForExtraPreGlowPut1;
	// Use this for initialization
	void Awake ()
	{
				// The woman's script is cached here because Update reads EnterSkyCityView every
				// frame.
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
	}
	
	void OnMouseDown()
		{
				if (InPressableArea == true) 
				{
						PlayerPressed = true;
				}
		}

    // Update is called once per frame
    void Update()
    {
		if (targetScriptShadowWoman.EnterSkyCityView == true)
		{
			// Scaling by Time.deltaTime makes the speed frame-rate independent: at 60 fps each
			// frame moves about 0.117 units left.
			this.transform.Translate(new Vector2(-7 , 0)*Time.deltaTime);
		}
				 
        // This block only sets the latch; no animation is started from it.
        if (this.transform.position.x - 10 < shadow_woman.transform.position.x)
        {
			if(BubbleBigAnimationStarted == false)
						{
							BubbleBigAnimationStarted=true;
						}
        }

        // Example: distanceFromShadowWoman=3 and LightEndPlace at x=5 make the bubble pressable
        // once its x drops below 9.5.
        if (this.transform.position.x - distanceFromShadowWoman - 1.5f < LightEndPlace.transform.position.x)
        {
            InPressableArea = true;
			
						if (PlayerPressed == false) {
								bubble_outerglow.renderer.enabled = true;
								bubbleBig.renderer.enabled = true;
								
						} else {
							
							if (BubbleCollectedAnimationWasPlayed == false)
                            {
					            animation.Play("BubbleCollectedAnimationV3");
						        BubbleCollectedAnimationWasPlayed = true;
                            }
								
				
                                // Only when ForExtraPreGlowPut1 is 1 does this bubble manage the
                                // second and third pre-glows; otherwise they are left to other
                                // code.
                                if(ForExtraPreGlowPut1 == 1)
								{
									PreGlow2.renderer.enabled=false;
									PreGlow3.renderer.enabled=false;
								}
								
								
								
								
								PreGlow.renderer.enabled=false;
				
				
				
								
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

           	 // Because the bubble keeps scrolling left, this fires on every frame after it crosses
           	 // LightEndPlace, repeating the same hides.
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
				
				
							if(ForExtraPreGlowPut1 == 1)
								{
									PreGlow2.renderer.enabled=false;
									PreGlow3.renderer.enabled=false;
								}
				
							
							
							if (MusicChanged == false)
								{
									MusicChanged = true;
									
								}
								// Frame counter that stops itself on the frame it equals 5,
								// matching the other bubble variants.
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
		void MusicChange()
	{
		// Mutes the normal track and brings the wrong track to full volume.
		ParkWithFadeToSkyNoSky.audio.volume = 0;
		ParkWithFadeToSkyNoSkyWrong.audio.volume =1;
		
		print("IsInMusicChange");

	}
}
