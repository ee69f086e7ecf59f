// The one scene helper: every test starts from an empty world with a main camera and the scripts' counters at 0,
// and builds its objects with the example's placeholders (Opening).
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public abstract class Scene
{
	protected Scene()
	{
		// The reset comes first because it clears the world, and the camera below would be lost
		// otherwise.
		Host.Reset();
		// Static state is put back by hand; the values a previous test left would otherwise leak
		// into this one.
		note_counter.NumberOfNoteCollected = 0;
		TextMeshNoteCounter.NumberOfNoteCollected = 0;
		smooth_moves_shadow_woman.EnterBusyStreet = false;
		yellowRainBall.wrong = false;
		shadowWoman.speciallArrowMove = false;
		Opening.MainCamera();
	}

	protected static bool IsBlack(GameObject target) => target.renderer.material.color.Equals(Color.black);

	protected static void MoveTo(GameObject target, float x, float y = 0) => target.transform.position = new Vector3(x, y);

	// A bubble to tap, of any of the tap scripts, at x in front of the woman.
	protected static T Tapper<T>(smooth_moves_shadow_woman woman, float x) where T : MonoBehaviour, new()
	{
		// The bubble is placed at height 2 at x, with the woman as its target.
		var bubble = Opening.Bubble(Opening.Make<T>(typeof(T).Name, x, 2), woman.gameObject);
		var manager = Opening.Blank("tutorialManager").AddComponent<tutorialManager>();
		manager.shadowWoman = woman.gameObject;
		Opening.Fill(manager);
		// With a range of 3 and the woman at 0, a bubble at 2 can be pressed and one at 6 cannot
		// yet.
		Opening.Set(bubble, "distanceFromShadowWoman", 3);
		Opening.Set(bubble, "LightEndPlace", woman.gameObject);
		Opening.Set(bubble, "tutorialManagerobeject", manager.gameObject);
		Opening.Set(bubble, "MusicCodeVer2Object", Opening.Blank("MusicCodeVer2").AddComponent<MusicCodeVer2>().gameObject);
		return Opening.Fill(bubble);
	}

	// A drag bubble of script T at x, with four small bubbles of script S to its right; their notes fly to the woman.
	protected static T Dragger<T, S>(smooth_moves_shadow_woman woman, float x) where T : MonoBehaviour, new() where S : MonoBehaviour, new()
	{
		// The small bubbles stand 1.5 apart to the right of the drag bubble, e.g. x 10 gives 11.5,
		// 13, 14.5 and 16.
		var smalls = Opening.Smalls.Select((name, i) => Opening.Make<S>(name, x + 1.5f * (i + 1), 4)).ToList();
		var drag = Opening.Bubble(Opening.Make<T>(typeof(T).Name, x, 4), woman.gameObject);
		foreach (var small in smalls) {
			Opening.Set(drag, small.gameObject.name, small.gameObject);
			Opening.Set(small, "shadow_woman", woman.gameObject);
			Opening.Set(small, "bubble_big_outerglow", Opening.Get<GameObject>(drag, "bubble_outerglow"));
			Opening.Set(small, "BubbleBigDrag", drag.gameObject);
			// Shown from the start, as the scenes of the drag scripts that never show them (busy street, tutorial, with counter) have them.
			Opening.Set(small, "ShowBubble", true);
			Opening.Set(small, "bubble_note_object", Opening.Note(small, Opening.Blank("glow"), woman.gameObject).gameObject);
			Opening.Fill(small);
		}
		Opening.Set(drag, "shadow_womanMiddlePoint", woman.ShadowWomanMiddlePoint);
		return Opening.Fill(drag);
	}

	// Tapper or Dragger for script types named at run time.
	protected static MonoBehaviour Build(string helper, Type[] scripts, params object[] arguments) =>
		(MonoBehaviour)typeof(Scene).GetMethod(helper, BindingFlags.NonPublic | BindingFlags.Static).MakeGenericMethod(scripts).Invoke(null, arguments);

	protected static void Press(GameObject target)
	{
		// A tap, its release and one frame, so that each call is one whole press.
		Opening.Tap(target);
		Host.Release();
		Host.Frame();
	}
}
