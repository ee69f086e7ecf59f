// Tap a bubble to collect its notes; a bubble passed without a press is missed.
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the tap-bubble scripts against a woman built once per test instance, with bubbles placed
/// by the base Tapper helper at x positions and the world advanced with Host.Frame. Tapper sets
/// each bubble's distanceFromShadowWoman to 3. The tests rely on that range: a bubble at 2 lights
/// and takes a press, while a bubble at 6 or 40 stays dark until the woman is moved near or past
/// it.
/// </summary>
public class TapTests : Scene
{
	readonly smooth_moves_shadow_woman woman = Opening.Woman();

	[Theory]
	[InlineData(typeof(bubbleBigPressBlack))]
	[InlineData(typeof(bubbleBigPress))]
	[InlineData(typeof(bubbleBigPressMusicEffect))]
	[InlineData(typeof(bubbleBigPressBlackTutorial1))]
	[InlineData(typeof(bubbleBigPressBlackTutorial2))]
	[InlineData(typeof(bubbleBigPressBlackSkyCityView))]
	public void A_press_in_range_sends_the_four_notes_and_a_passed_bubble_turns_black(Type script)
	{
		// The bubble at 2 is in range after one frame, and the bubble at 40 is not, so only the
		// first outer glow is on.
		var pressed = Build(nameof(Tapper), new[] { script }, woman, 2f);
		var passed = Build(nameof(Tapper), new[] { script }, woman, 40f);
		Host.Frame();
		Assert.True(Opening.Get<GameObject>(pressed, "bubble_outerglow").renderer.enabled);
		Assert.False(Opening.Get<GameObject>(passed, "bubble_outerglow").renderer.enabled);

		Opening.Tap(pressed.gameObject);
		// One tap sends four notes to the woman. Both counters must reach 4, and the run stops
		// once the text-mesh counter does.
		Opening.RunUntil(() => TextMeshNoteCounter.NumberOfNoteCollected == 4, 200);
		Assert.Equal(4, note_counter.NumberOfNoteCollected);

		// The woman stops at 39, near the unpressed bubble at 40, for one frame, then goes past it
		// to 45. After two frames that bubble is black and its notes are hidden, and the counter
		// stays at 4.
		MoveTo(woman.gameObject, 39);
		Host.Frame();
		MoveTo(woman.gameObject, 45);
		Host.Frames(2);
		Assert.True(IsBlack(Opening.Get<GameObject>(passed, "bubbleBig")));
		Assert.False(Opening.Get<GameObject>(passed, "Bubble_note1").renderer.enabled);
		Assert.Equal(4, TextMeshNoteCounter.NumberOfNoteCollected);
	}

	[Theory]
	[InlineData(0)]
	[InlineData(1)]
	public void A_black_bubble_passed_without_a_press_flags_the_miss_against_the_woman_or_her_replacement(int replacement)
	{
		var bubble = Tapper<bubbleBigPressBlack>(woman, 5);
		bubble.IfUsintShadowWomanReplacmentPut1 = replacement;
		// With the flag at 1 the bubble watches its replacement object instead of the woman, so
		// that is the one moved past it from 5 to 7.
		var runner = replacement == 1 ? bubble.ShadowWomanReplacement : woman.gameObject;
		MoveTo(runner, 7);
		Host.Frames(2);
		Assert.True(IsBlack(bubble.bubbleBig));
		Assert.True(IsBlack(bubble.BubbleBlack1));
		Assert.True(woman.missed);
		Assert.True(bubble.MusicCodeVer2Object.GetComponent<MusicCodeVer2>().missed);
	}

	[Fact]
	public void A_pressed_black_bubble_is_not_missed_when_passed_and_lifts_a_flagged_miss()
	{
		var bubble = Tapper<bubbleBigPressBlack>(woman, 2);
		// The miss is flagged in advance, so the test can show that a press followed by passing
		// the bubble clears it.
		woman.missed = true;
		Host.Frame();
		Opening.Tap(bubble.gameObject);
		MoveTo(woman.gameObject, 5);
		Host.Frames(2);
		Assert.False(woman.missed);
		Assert.False(IsBlack(bubble.BubbleBlack1));
	}

	[Fact]
	public void A_press_before_the_bubble_is_in_range_does_nothing()
	{
		// At 6 the bubble is outside the range, so the tap leaves PlayerPressed false.
		var bubble = Tapper<bubbleBigPressBlack>(woman, 6);
		Host.Frame();
		Opening.Tap(bubble.gameObject);
		Assert.False(bubble.PlayerPressed);
	}
}
