// The start: registers the opening as level 0 and plays it through the Unity stand-in as a player would.
using System;
using UnityEngine;

static class Program
{
	/// <summary>
	/// Looked up by name on every read, so after the restart it gives whatever object then carries
	/// that name.
	/// </summary>
	static smooth_moves_shadow_woman Woman => GameObject.Find("shadow_woman").GetComponent<smooth_moves_shadow_woman>();

	static void Show(string what)
	{
		// The count shown is the TextMesh text as the counter last wrote it, not the static
		// NumberOfNoteCollected.
		var counter = GameObject.Find("TextMeshNoteCounter").GetComponent<TextMesh>().text;
		Console.WriteLine($"{what,-34} counter {counter,-8} woman x {Woman.transform.position.x,6:F2}  " +
			$"TutorialStart {Woman.TutorialStart}  beforGameStart {Woman.beforGameStart}  TutorialEnd {Woman.TutorialEnd}");
	}

	static void Main()
	{
		Host.Level(0, Opening.Build);
		Host.Load(0);
		Host.Frame();
		Show("the opening waits");

		// Down, one frame, then up: GetKeyDown holds only on the frame the key went down, so the
		// frame between is what lets the scripts see it.
		Host.KeyDown("z");
		Host.Frame();
		Host.KeyUp("z");
		Show("\"z\": the tutorial starts");

		var first = GameObject.Find("bubbleBigParentblacktutorial").GetComponent<bubbleBigPressBlackTutorial>();
		// Each RunUntil throws after 2000 frames if its condition never holds.
		Opening.RunUntil(() => first.bubbleBig.renderer.enabled);
		Opening.Tap(first.gameObject);
		Opening.RunUntil(() => TextMeshNoteCounter.NumberOfNoteCollected == 4);
		Host.Frame();
		Show("the first bubble pressed, notes in");

		var drag = GameObject.Find("BubbleDragTurorial").GetComponent<BubbleDragTurorial>();
		Opening.RunUntil(() => drag.bubbleBig.renderer.enabled);
		// Tap presses without releasing, so the press is still held through the Follow calls below
		// until Release.
		Opening.Tap(drag.gameObject);
		Show("the drag bubble pressed");
		foreach (var small in new[] { drag.bubble_small_1, drag.bubble_small_2, drag.bubble_small_3, drag.last_bubble_small }) {
			Opening.Follow(small, 8);
			Show($"dragged over {small.name}");
		}
		Host.Release();
		// 12 is the first bubble's four notes, the drag bubble's four and one from each of its
		// four small bubbles.
		Opening.RunUntil(() => TextMeshNoteCounter.NumberOfNoteCollected == 12);
		Host.Frame();
		Show("released, all notes in");
		for (var i = 0; i < 3; i++) {
			Host.Frames(50);
			Show("the woman runs");
		}

		Opening.Tap(GameObject.Find("RestartV2"));
		Host.Release();
		// Two frames pass so that a level load asked for during them has run at a frame's end.
		Host.Frames(2);
		Show("restart: a fresh level");
	}
}
