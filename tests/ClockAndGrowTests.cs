// Drag with the clock; hold a bubble to grow it.
using UnityEngine;
using Xunit;

public class ClockAndGrowTests : Scene
{
	readonly GameObject woman = Opening.Blank("shadow_woman");

	clock_drag Clock()
	{
		var big = Opening.Make<bubble_big>("bubble_big", 5, 4);
		big.shadow_woman = woman;
		for (var i = 0; i < 4; i++) {
			var small = Opening.Make<bubble_small>(Opening.Smalls[i], 7 + 1.5f * i, 4);
			small.shadow_woman = woman;
			small.bubble_note_object = Opening.Note(small, Opening.Blank("glow"), woman).gameObject;
			Opening.Set(big, Opening.Smalls[i], Opening.Fill(small).gameObject);
		}
		var clock = Opening.Make<clock_drag>("clock_drag", 5, 2);
		clock.shadow_woman = woman;
		clock.head_postion = woman;
		clock.distance_start_animation = 10;
		clock.bubble_big_perent = Opening.Fill(big).gameObject;
		return Opening.Fill(clock);
	}

	[Fact]
	public void A_press_on_the_clock_once_its_animation_is_over_lets_the_big_bubble_collect_the_small_ones()
	{
		var clock = Clock();
		var big = clock.bubble_big_perent.GetComponent<bubble_big>();
		Host.Frame();
		Assert.True(clock.clock.animation["clock"].enabled);
		Opening.Tap(clock.gameObject);
		Assert.False(big.bubble_big_pressed);

		Host.Frames(60);
		Opening.Tap(clock.gameObject);
		Assert.True(big.bubble_big_pressed);
		for (var i = 0; i < 4; i++)
			Opening.Follow(Opening.Get<GameObject>(big, Opening.Smalls[i]), 2);
		Assert.True(big.last_bubble_small.GetComponent<bubble_small>().bubble_small_collected);
		Opening.RunUntil(() => TextMeshNoteCounter.NumberOfNoteCollected == 4, 300);
		Assert.False(clock.enabled);
		Assert.False(clock.white_circle.renderer.enabled);
	}

	[Fact]
	public void A_passed_clock_turns_black_and_the_bubbles_are_missed()
	{
		var clock = Clock();
		Host.Frame();
		MoveTo(woman, 6);
		Host.Frames(2);
		Assert.True(IsBlack(clock.white_circle));
		Assert.True(IsBlack(clock.bubble_big_perent.GetComponent<bubble_big>().bubble_big_sprite));
		Assert.True(IsBlack(clock.bubble_big_perent.GetComponent<bubble_big>().last_bubble_small));
		Assert.False(clock.enabled);
	}

	[Fact]
	public void A_held_bubble_grows_stops_growing_once_let_go_and_hides_with_its_note_past_the_final_glow()
	{
		var bubble = Opening.Make<bubbleSmallBecomesBigger>("bubble", 2, 2);
		bubble.distanceFromShadowWoman = 3;
		bubble.shadow_woman = woman;
		bubble.FinalGlow = Opening.Blank("FinalGlow", 6, 2);
		Opening.Fill(bubble);
		// A tap before the bubble is in range takes nothing from it.
		MoveTo(woman, -10);
		Host.Frame();
		Press(bubble.gameObject);
		MoveTo(woman, 0);
		Host.Frame();
		Opening.Tap(bubble.gameObject);
		Host.Frames(9);
		Assert.Equal(1.1f, bubble.transform.localScale.x, 3);
		Host.Release();
		Host.Frames(10);
		Assert.Equal(1.1f, bubble.transform.localScale.x, 3);
		Assert.True(bubble.renderer.enabled);

		Host.PointAt(new Vector3(7, 2));
		Host.Frames(2);
		Assert.False(bubble.renderer.enabled);
		Assert.False(bubble.note.renderer.enabled);
	}
}
