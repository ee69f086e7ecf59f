// Drag a bubble over the small ones, which are collected in order; let go early or let the woman pass and they turn black.
using System;
using UnityEngine;
using Xunit;

public class DragTests : Scene
{
	/// <summary>
	/// xUnit builds a new class instance for each test, so every test gets its own woman. She is
	/// handed to Build as the figure the dragger watches. Tests that need her out of reach move her
	/// to x = -50 before building.
	/// </summary>
	readonly smooth_moves_shadow_woman woman = Opening.Woman();

	/// <summary>
	/// Builds the dragger from the given big and small bubble types with 1f as its last argument.
	/// It then adds an object tagged "spotlight" at 1, 4 with a trigger collider, and runs one
	/// frame so the new components have started before the test acts. The sky-space test builds its
	/// dragger without this helper so it can choose when the spotlight appears and gets its tag.
	/// </summary>
	MonoBehaviour Drag(Type big, Type small)
	{
		var drag = Build(nameof(Dragger), new[] { big, small }, woman, 1f);
		var spotlight = Opening.Blank("spotlight", 1, 4);
		spotlight.tag = "spotlight";
		spotlight.AddComponent<Collider2D>().isTrigger = true;
		Host.Frame();
		return drag;
	}

	/// <summary>
	/// Reads the GameObject field whose name is Opening.Smalls[index]. The tests use indexes 0 to
	/// 3, in the order the small bubbles must be collected.
	/// </summary>
	static GameObject Small(MonoBehaviour drag, int index) => Opening.Get<GameObject>(drag, Opening.Smalls[index]);

	[Theory]
	[InlineData(typeof(BubbleDrag), typeof(DragSmallBubble))]
	[InlineData(typeof(BubbleDragBusyStreet), typeof(DragSmallBubble))]
	[InlineData(typeof(BubbleDragGoingUp), typeof(DragSmallBubbleGoingUp))]
	[InlineData(typeof(BubbleDragSkyCityView), typeof(DragSmallBubble))]
	[InlineData(typeof(BubbleDragSkySpace), typeof(DragSmallBubbleSkySpace))]
	[InlineData(typeof(BubbleDragTutorial), typeof(DragSmallBubble))]
	[InlineData(typeof(BubbleDragWithCounter), typeof(DragSmallBubble))]
	public void The_pressed_bubble_follows_the_pointer_over_the_small_ones_and_their_notes_are_counted(Type big, Type small)
	{
		var drag = Drag(big, small);
		// The note count is static, so the run first checks that it starts at 0. The later 8 then
		// counts only this run's notes.
		Assert.Equal(0, TextMeshNoteCounter.NumberOfNoteCollected);
		Opening.Tap(drag.gameObject);
		for (var i = 0; i < 4; i++) {
			Opening.Follow(Small(drag, i), 3);
			// After the pointer follows small bubble i, the big bubble must sit 0.25 to its left,
			// checked to three decimals. For example, a small bubble at x = 2 leaves the big one
			// at 1.75.
			Assert.Equal(Small(drag, i).transform.position.x - 0.25f, drag.transform.position.x, 3);
			Assert.True(Opening.Get<bool>(Small(drag, i).GetComponent(small), "bubble_small_collected"));
		}
		// Passes only once the static count reaches 8 after all four small bubbles are collected;
		// 300 is passed as the run's limit.
		Opening.RunUntil(() => TextMeshNoteCounter.NumberOfNoteCollected == 8, 300);
	}

	[Theory]
	[InlineData(typeof(BubbleDrag), typeof(DragSmallBubble), true)]
	[InlineData(typeof(BubbleDrag), typeof(DragSmallBubble), false)]
	[InlineData(typeof(BubbleDragBusyStreet), typeof(DragSmallBubble), true)]
	[InlineData(typeof(BubbleDragGoingUp), typeof(DragSmallBubbleGoingUp), false)]
	[InlineData(typeof(BubbleDragSkyCityView), typeof(DragSmallBubble), true)]
	[InlineData(typeof(BubbleDragSkySpace), typeof(DragSmallBubbleSkySpace), true)]
	[InlineData(typeof(BubbleDragTutorial), typeof(DragSmallBubble), true)]
	[InlineData(typeof(BubbleDragWithCounter), typeof(DragSmallBubble), false)]
	public void Letting_go_early_or_letting_the_woman_pass_turns_the_bubbles_black(Type big, Type small, bool letGo)
	{
		var drag = Drag(big, small);
		// letGo true presses, reaches only small bubble 0 and releases early. letGo false never
		// presses and instead moves the woman to x = 10, past the bubbles.
		if (letGo) {
			Opening.Tap(drag.gameObject);
			Opening.Follow(Small(drag, 0), 3);
			Host.Release();
		} else
			MoveTo(woman.gameObject, 10, 3);
		// Two frames let either outcome take effect. Then both the big bubble and the last small
		// one, index 3, must be black.
		Host.Frames(2);
		Assert.True(IsBlack(Opening.Get<GameObject>(drag, "bubbleBig")));
		Assert.True(IsBlack(Small(drag, 3)));
	}

	[Theory]
	[InlineData(typeof(BubbleDragBusyStreet))]
	[InlineData(typeof(BubbleDragTutorial))]
	public void A_tap_let_go_before_the_bubble_is_in_range_does_not_miss_it(Type big)
	{
		// With the woman at -50 the bubble is out of her range. A press here must neither set
		// missed nor blacken the big bubble.
		MoveTo(woman.gameObject, -50);
		var drag = Drag(big, typeof(DragSmallBubble));
		Press(drag.gameObject);
		Host.Frame();
		Assert.False(Opening.Get<bool>(drag, "missed"));
		Assert.False(IsBlack(Opening.Get<GameObject>(drag, "bubbleBig")));
	}

	[Fact]
	public void A_small_bubble_is_collected_only_after_the_one_before_it()
	{
		var drag = Drag(typeof(BubbleDrag), typeof(DragSmallBubble));
		Opening.Tap(drag.gameObject);
		// Reaching small bubble 1 before bubble 0 leaves it uncollected. After bubble 0 has been
		// reached, following bubble 1 again collects it.
		Opening.Follow(Small(drag, 1), 3);
		Assert.False(Small(drag, 1).GetComponent<DragSmallBubble>().bubble_small_collected);
		Opening.Follow(Small(drag, 0), 3);
		Opening.Follow(Small(drag, 1), 3);
		Assert.True(Small(drag, 1).GetComponent<DragSmallBubble>().bubble_small_collected);
	}

	[Fact]
	public void A_drag_bubble_with_the_replacement_woman_is_pressable_when_she_is_near_and_the_woman_is_not()
	{
		MoveTo(woman.gameObject, -50);
		var drag = (BubbleDrag)Drag(typeof(BubbleDrag), typeof(DragSmallBubble));
		// With the woman at -50 the first tap is ignored. After IfUsintShadowWomanReplacmentPut1
		// is set to 1 and one frame runs, the same tap presses.
		Opening.Tap(drag.gameObject);
		Assert.False(drag.PlayerPressed);
		drag.IfUsintShadowWomanReplacmentPut1 = 1;
		Host.Frame();
		Opening.Tap(drag.gameObject);
		Assert.True(drag.PlayerPressed);
		// Moving the replacement woman to x = 10 ends the drag. Following small bubble 0 then
		// leaves the big bubble at x = 1 and bubble 0 uncollected.
		MoveTo(drag.ShadowWomanReplacement, 10);
		Host.Frame();
		Opening.Follow(Small(drag, 0), 3);
		Assert.Equal(1, drag.transform.position.x, 3);
		Assert.False(Small(drag, 0).GetComponent<DragSmallBubble>().bubble_small_collected);
	}

	[Theory]
	[InlineData(typeof(BubbleDragGoingUp), typeof(DragSmallBubbleGoingUp))]
	[InlineData(typeof(BubbleDragWithCounter), typeof(DragSmallBubble))]
	public void A_released_bubble_stays_where_it_was_let_go(Type big, Type small)
	{
		var drag = Drag(big, small);
		Opening.Tap(drag.gameObject);
		// The release comes before the pointer moves to 5, 4, so the bubble must stay at x = 1,
		// where it was let go.
		Host.Release();
		Host.PointAt(new Vector3(5, 4));
		Host.Frame();
		Assert.Equal(1, drag.transform.position.x, 3);
	}

	[Fact]
	public void The_sky_space_bubble_is_pressable_only_once_the_spotlight_has_touched_it()
	{
		MoveTo(woman.gameObject, -50);
		// No spotlight exists yet. The big animation starts on the first frame, but a tap does not
		// press.
		var drag = (BubbleDragSkySpace)Build(nameof(Dragger), new[] { typeof(BubbleDragSkySpace), typeof(DragSmallBubbleSkySpace) }, woman, 1f);
		Host.Frame();
		Assert.True(drag.BubbleBigAnimationStarted);
		Opening.Tap(drag.gameObject);
		Assert.False(drag.PlayerPressed);
		var spotlight = Opening.Blank("spotlight", 1, 4);
		spotlight.AddComponent<Collider2D>().isTrigger = true;
		Host.Frame();
		// An untagged trigger does not make the area pressable. Once tagged, the spotlight is
		// moved away to 20 and back to 1, 4 so that it touches the bubble anew; two frames later
		// the tap presses.
		Assert.False(drag.InPressableArea);
		spotlight.tag = "spotlight";
		MoveTo(spotlight, 20);
		Host.Frame();
		MoveTo(spotlight, 1, 4);
		Host.Frames(2);
		Opening.Tap(drag.gameObject);
		Assert.True(drag.PlayerPressed);
	}
}
