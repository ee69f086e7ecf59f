/*
 * Watches eleven bubble objects every frame. The first time a bubble's outer-glow renderer is
 * enabled, it plays a colour clip on the matching cloud parent. Each pairing is bubble N, cloud
 * parent N and flag N, except that bubble 1 comes from firstBubbleToAffectColor rather than a
 * numbered field. The bool flags are the only state kept between frames, and each one latches its
 * cloud so the clip starts once. All objects come from public fields set outside this class; Start
 * sets nothing up.
 */
using System;
using UnityEngine;

[System.Serializable]
public class RunningOnCloudsColorController : MonoBehaviour
{
	/// <summary>
	/// Bubble whose glow triggers cloud 2; it pairs with CloudToChangeColorNumber2Parent and
	/// ColorCloud2AnimationPlayed.
	/// </summary>
	public GameObject BubbleToAffectColorNumber2;
	
	public GameObject CloudToChangeColorNumber1Parent;
	
	/// <summary>
	/// Latch for cloud 1. It is false until ColorCloud1 has been started and true afterwards,
	/// unless something outside this class clears it.
	/// </summary>
	public bool ColorCloud1AnimationPlayed;
	
	/// <summary>
	/// Bubble whose glow triggers cloud 1; it stands where a Number1 bubble field would be in the
	/// naming pattern.
	/// </summary>
	public GameObject firstBubbleToAffectColor;
	
	public GameObject CloudToChangeColorNumber2Parent;
	
	public bool ColorCloud2AnimationPlayed;
	
	public GameObject CloudToChangeColorNumber2;
	
	public GameObject CloudToChangeColorNumber2_2;
	
	public GameObject CloudToChangeColorNumber2_3;
	
	public GameObject CloudToChangeColorNumber3Parent;
	
	public bool ColorCloud3AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber3;
	
	public GameObject CloudToChangeColorNumber4Parent;
	
	public bool ColorCloud4AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber4;
	
	public GameObject CloudToChangeColorNumber5Parent;
	
	public bool ColorCloud5AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber5;
	
	public GameObject CloudToChangeColorNumber6Parent;
	
	public bool ColorCloud6AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber6;
	
	public GameObject CloudToChangeColorNumber7Parent;
	
	public bool ColorCloud7AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber7;
	
	public GameObject CloudToChangeColorNumber8Parent;
	
	public bool ColorCloud8AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber8;
	
	public GameObject CloudToChangeColorNumber9Parent;
	
	public bool ColorCloud9AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber9;
	
	public GameObject CloudToChangeColorNumber10Parent;
	
	public bool ColorCloud10AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber10;
	
	public GameObject CloudToChangeColorNumber11Parent;
	
	public bool ColorCloud11AnimationPlayed;
	
	public GameObject BubbleToAffectColorNumber11;
	
	public RunningOnCloudsColorController()
	{
	}
	
	public virtual void Start()
	{
	}
	
	/// <summary>
	/// Polls instead of reacting to events, so a cloud starts on the first frame its bubble's glow
	/// renderer is seen enabled. Every block looks up bubbleBigPressBlack again each frame and
	/// reads the renderer of its bubble_outerglow. The blocks do not depend on each other, so
	/// several clouds can start in the same frame.
	/// </summary>
	public virtual void Update()
	{
		bubbleBigPressBlack targetScript1 = (bubbleBigPressBlack)firstBubbleToAffectColor.GetComponent(typeof(bubbleBigPressBlack));
		// The glow and the flag are tested together. If the glow is on at frame 100, ColorCloud1
		// plays and the flag is set; at frame 101, with the glow still on, nothing replays.
		// Clearing the flag would replay the clip on the next frame the glow is on.
		if (targetScript1.bubble_outerglow.renderer.enabled && !ColorCloud1AnimationPlayed)
		{
			CloudToChangeColorNumber1Parent.animation.Play("ColorCloud1");
			ColorCloud1AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript2 = (bubbleBigPressBlack)BubbleToAffectColorNumber2.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript2.bubble_outerglow.renderer.enabled && !ColorCloud2AnimationPlayed)
		{
			// Clouds 2 and 3 use clips with a _2 suffix. Each name must match a clip on that
			// parent's Animation component.
			CloudToChangeColorNumber2Parent.animation.Play("ColorCloud2_2");
			ColorCloud2AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript3 = (bubbleBigPressBlack)BubbleToAffectColorNumber3.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript3.bubble_outerglow.renderer.enabled && !ColorCloud3AnimationPlayed)
		{
			CloudToChangeColorNumber3Parent.animation.Play("ColorCloud3_2");
			ColorCloud3AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript4 = (bubbleBigPressBlack)BubbleToAffectColorNumber4.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript4.bubble_outerglow.renderer.enabled && !ColorCloud4AnimationPlayed)
		{
			CloudToChangeColorNumber4Parent.animation.Play("ColorCloud4");
			ColorCloud4AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript5 = (bubbleBigPressBlack)BubbleToAffectColorNumber5.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript5.bubble_outerglow.renderer.enabled && !ColorCloud5AnimationPlayed)
		{
			CloudToChangeColorNumber5Parent.animation.Play("ColorCloud5");
			ColorCloud5AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript6 = (bubbleBigPressBlack)BubbleToAffectColorNumber6.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript6.bubble_outerglow.renderer.enabled && !ColorCloud6AnimationPlayed)
		{
			CloudToChangeColorNumber6Parent.animation.Play("ColorCloud6");
			ColorCloud6AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript7 = (bubbleBigPressBlack)BubbleToAffectColorNumber7.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript7.bubble_outerglow.renderer.enabled && !ColorCloud7AnimationPlayed)
		{
			CloudToChangeColorNumber7Parent.animation.Play("ColorCloud7");
			ColorCloud7AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript8 = (bubbleBigPressBlack)BubbleToAffectColorNumber8.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript8.bubble_outerglow.renderer.enabled && !ColorCloud8AnimationPlayed)
		{
			CloudToChangeColorNumber8Parent.animation.Play("ColorCloud8");
			ColorCloud8AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript9 = (bubbleBigPressBlack)BubbleToAffectColorNumber9.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript9.bubble_outerglow.renderer.enabled && !ColorCloud9AnimationPlayed)
		{
			CloudToChangeColorNumber9Parent.animation.Play("ColorCloud9");
			ColorCloud9AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript10 = (bubbleBigPressBlack)BubbleToAffectColorNumber10.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript10.bubble_outerglow.renderer.enabled && !ColorCloud10AnimationPlayed)
		{
			CloudToChangeColorNumber10Parent.animation.Play("ColorCloud10");
			ColorCloud10AnimationPlayed = true;
		}
		bubbleBigPressBlack targetScript11 = (bubbleBigPressBlack)BubbleToAffectColorNumber11.GetComponent(typeof(bubbleBigPressBlack));
		if (targetScript11.bubble_outerglow.renderer.enabled && !ColorCloud11AnimationPlayed)
		{
			// Last of the eleven pairs. A twelfth cloud needs its own bubble field, parent field,
			// flag and a block like this one.
			CloudToChangeColorNumber11Parent.animation.Play("ColorCloud11");
			ColorCloud11AnimationPlayed = true;
		}
	}
}
