/*
 * Drives a large bubble that reacts each frame to how far shadow_woman is along x. Within 10 units
 * it plays a fade-in once; within distanceFromShadowWoman it glows and accepts a click. A click
 * hides the bubble and sends its four notes toward her. Once she passes the bubble's x, the bubble
 * turns black and its glow and notes are hidden. OnMouseDown only records the press, and Update
 * acts on it.
 */
using UnityEngine;


public class bubbleBigPress : MonoBehaviour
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



    // Use this for initialization
    void Start()
    {
					
        
     
					// Starts the bubble fully transparent so the later bubbleBigAlphaChange clip
					// has something to fade in from.
					animation.Play("bubbleBigAlpha0");
					bubble_outerglow.renderer.enabled = false;

    }

	void OnMouseDown(){
				// A click made before the area is reached is dropped, not queued.
				if (InPressableArea == true) {
						PlayerPressed = true;
				}
	}

    // Update is called once per frame
    void Update()
    {
        // Example: bubble at x=25 and woman at x=16 gives 25-10=15<16, so the fade starts. The
        // flag keeps it from restarting every frame.
        if (this.transform.position.x - 10 < shadow_woman.transform.position.x)
        {
			if(BubbleBigAnimationStarted == false)
						{
							animation.Play("bubbleBigAlphaChange");
							BubbleBigAnimationStarted=true;
						}
        }

        if (this.transform.position.x - distanceFromShadowWoman  < shadow_woman.transform.position.x)
        {
            InPressableArea = true;
			
						if (PlayerPressed == false) {
								bubble_outerglow.renderer.enabled = true;
								
						} else {
								// This branch runs on every frame after the press, so these writes
								// repeat; they are idempotent.
								bubble_outerglow.renderer.enabled = false;
            					bubbleBig.renderer.enabled = false;
								PreGlow.renderer.enabled=false;
								
								// Each note object must carry a bubble_note component, or the
								// member access below throws.
								bubble_note targetScript_BubbleNote1 = (bubble_note)Bubble_note1.GetComponent(typeof(bubble_note));
								targetScript_BubbleNote1.go_to_shadow_woman = true;	
								
								bubble_note targetScript_BubbleNote2 = (bubble_note)Bubble_note2.GetComponent(typeof(bubble_note));
								targetScript_BubbleNote2.go_to_shadow_woman = true;
								
								bubble_note targetScript_BubbleNote3 = (bubble_note)Bubble_note3.GetComponent(typeof(bubble_note));
								targetScript_BubbleNote3.go_to_shadow_woman = true;

								bubble_note targetScript_BubbleNote4 = (bubble_note)Bubble_note4.GetComponent(typeof(bubble_note));
								targetScript_BubbleNote4.go_to_shadow_woman = true;
						}

            // Nested inside the pressable check, because x < woman.x already implies x -
            // distanceFromShadowWoman < woman.x for a non-negative distance.
            if (this.transform.position.x < shadow_woman.transform.position.x)
            {
                bubbleBig.renderer.material.SetColor("_Color", Color.black);
                bubble_outerglow.renderer.enabled = false;
		        InPressableArea = false;
				Bubble_note1.renderer.enabled=false;
				Bubble_note2.renderer.enabled=false;
				Bubble_note3.renderer.enabled=false;
				Bubble_note4.renderer.enabled=false;
				PreGlow.renderer.enabled=false;
            }

        }

    }
}
