// Start the game and its tutorial, through the example's opening scene.
using UnityEngine;
using Xunit;

/// <summary>
/// Runs the example's opening scene as level 0 and plays its tutorial. The constructor loads the
/// level, runs one frame, and then finds the woman and the tutorial drag bubble by name. Each test
/// starts the tutorial with the z key, or with a touch on Android. FirstBubble then plays the first
/// lit bubble and the drag bubble's press, and the tests follow progress through the counter text,
/// which reads "collected/1052".
/// </summary>
public class TutorialTests : Scene
{
	readonly smooth_moves_shadow_woman woman;
	readonly BubbleDragTurorial drag;

	public TutorialTests()
	{
		// The level is registered with its builder and loaded, and one frame runs before the Find
		// calls look up objects by name.
		Host.Level(0, Opening.Build);
		Host.Load(0);
		Host.Frame();
		woman = GameObject.Find("shadow_woman").GetComponent<smooth_moves_shadow_woman>();
		drag = GameObject.Find("BubbleDragTurorial").GetComponent<BubbleDragTurorial>();
	}

	/// <summary>
	/// This reads the text fresh on every call, so RunUntil conditions see each update.
	/// </summary>
	static string Counter => GameObject.Find("TextMeshNoteCounter").GetComponent<TextMesh>().text;

	// The tutorial started, and its first bubble pressed once lit, with its notes in; the drag bubble pressed once lit,
	// after a tap on it on its way in, before it lights, where tapEarly.
	void FirstBubble(bool tapEarly = false)
	{
		var first = GameObject.Find("bubbleBigParentblacktutorial").GetComponent<bubbleBigPressBlackTutorial>();
		Opening.RunUntil(() => first.bubbleBig.renderer.enabled);
		Assert.True(first.transform.position.x > 0);
		Opening.Tap(first.gameObject);
		// The first tutorial bubble brings in four notes, so the counter reads 4/1052.
		Opening.RunUntil(() => Counter == "4/1052");
		if (tapEarly) {
			// Press taps, releases and runs a frame, so the early touch is over while the drag
			// bubble is still dark.
			Press(drag.gameObject);
			Assert.False(drag.bubbleBig.renderer.enabled);
		}
		Opening.RunUntil(() => drag.bubbleBig.renderer.enabled);
		Opening.Tap(drag.gameObject);
		Host.Frame();
	}

	[Fact]
	public void Z_starts_the_tutorial_and_a_full_drag_ends_it_and_the_woman_runs()
	{
		var manager = GameObject.Find("tutorialManager").GetComponent<tutorialManager>();
		Host.KeyDown("z");
		Host.Frame();
		Assert.True(woman.TutorialStart);
		// Starting the tutorial sets the opening sound's volume to 0.07.
		Assert.Equal(0.07f, woman.opening_sound.audio.volume);
		Assert.False(manager.featuring_Text_popjazzFont.renderer.enabled);
		Assert.True(manager.touchTheBubbleAsItLightsUp.renderer.enabled);

		FirstBubble();
		Assert.True(woman.original_sound.audio.isPlaying);
		foreach (var small in Opening.Smalls) {
			var bubble = Opening.Get<GameObject>(drag, small);
			Opening.Follow(bubble, 8);
			Assert.True(bubble.GetComponent<DragSmallBubble>().bubble_small_collected);
		}
		// Letting go after all four small bubbles are collected ends the drag, and the counter
		// climbs from 4 to 12.
		Host.Release();
		Opening.RunUntil(() => Counter == "12/1052");
		Assert.True(woman.TutorialEnd);
		Opening.RunUntil(() => woman.transform.position.x > 1);
		Assert.False(woman.backgroundBlue.animation["backgroundBlueOp"].enabled);
	}

	[Fact]
	public void Letting_go_of_the_drag_bubble_early_stops_the_music_and_brings_the_drag_round_again()
	{
		Host.KeyDown("z");
		FirstBubble();
		// Only the first small bubble is dragged before release, which is an early let-go.
		Opening.Follow(drag.bubble_small_1, 8);
		Host.Release();
		Host.Frames(3);
		Assert.False(woman.original_sound.audio.isPlaying);
		Assert.True(woman.beforGameStart);

		// The counter reaches 5 and then drops back to 4 by the time the drag bubble lights again,
		// so the attempt starts over from the first bubble's notes.
		Opening.RunUntil(() => Counter == "5/1052");
		Opening.RunUntil(() => !drag.missed);
		Opening.RunUntil(() => drag.bubbleBig.renderer.enabled);
		Assert.Equal("4/1052", Counter);
		Opening.Tap(drag.gameObject);
		Host.Frame();
		Assert.False(woman.beforGameStart);
		Assert.True(woman.original_sound.audio.isPlaying);
	}

	[Fact]
	public void A_tap_on_the_drag_bubble_before_it_lights_does_not_fail_it()
	{
		Host.KeyDown("z");
		FirstBubble(tapEarly: true);
		Assert.False(drag.missed);
		Assert.True(drag.PlayerPressed);
		Assert.False(woman.beforGameStart);
	}

	[Fact]
	public void A_touch_starts_the_tutorial_on_Android_and_a_key_does_not()
	{
		// On Android the z key is ignored, and only a touch sets TutorialStart.
		Application.platform = RuntimePlatform.Android;
		Host.KeyDown("z");
		Host.Frame();
		Assert.False(woman.TutorialStart);
		Host.Touch();
		Host.Frame();
		Assert.True(woman.TutorialStart);
	}
}
