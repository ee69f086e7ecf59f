/*
 * Handles a big bubble that does not move itself and reacts only to its x distance from the shadow
 * woman. It fades in by animation once 10 units away, shows its outer glow inside
 * distanceFromShadowWoman until clicked, and after a click sends the four note objects toward her.
 * Once past her it is tinted black and its notes, glow and pre-glow are hidden; unlike the
 * tutorial variants, it shows no black bubbles. MusicChange mutes one park track and raises the
 * other to full volume.
 */
using UnityEngine;

public class bubbleBigPressMusicEffect : MonoBehaviour {
	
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
	public GameObject original_sound;
	public GameObject wrong_sound;
	public GameObject PreGlow;
	public GameObject ParkWithFadeToSkyNoSky;
	public GameObject ParkWithFadeToSkyNoSkyWrong;
	public bool MusicChanged;
	public bool ternOnMusicCounter;

	// Use this for initialization
	public void Start () {
		
		// The alpha-zero clip keeps the bubble hidden until the fade clip starts.
		animation.Play("bubbleBigAlpha0");
		bubble_outerglow.renderer.enabled=false;
	}
	
	public void OnMouseDown()
	{
		if(InPressableArea)
			PlayerPressed=true;
	}
	
	// Update is called once per frame
	public void Update () {
		
		// Example: with the woman at x 0, the fade starts once bubble x is below 10; the flag
		// stops it from restarting.
		if ((transform.position.x -10) < shadow_woman.transform.position.x  && !BubbleBigAnimationStarted)
		{
			animation.Play("bubbleBigAlphaChange");
			BubbleBigAnimationStarted=true;
			
		}
		if ((transform.position.x - distanceFromShadowWoman) < shadow_woman.transform.position.x)
			
		{
			InPressableArea=true;
			// Only the glow line is conditional; after a press the else block repeats every frame
			// while in the window.
			if (!PlayerPressed)
				
				bubble_outerglow.renderer.enabled=true;
			else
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

				if (!MusicChanged)
				{
					MusicChanged=true;
				}
				
			}
			
			// The window check still holds here, so the black tint and hidden notes are reapplied
			// every frame after passing.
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

				if (!MusicChanged)
				{
					MusicChanged=true;
				}
				// Counts frames past the woman while enabled and turns counting off when the count
				// equals 5.
				if (ternOnMusicCounter)
				{
					MusicwrongTimeCounter++;
					if (MusicwrongTimeCounter==5)
					{
						ternOnMusicCounter=false;
					}
				}
				
			}
			
		}
		
	}
	public void MusicChange()
	{
		ParkWithFadeToSkyNoSky.audio.volume=0;
		ParkWithFadeToSkyNoSkyWrong.audio.volume=1;
		print("IsInMusicChange");
	}
}
