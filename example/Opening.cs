// The host's part: the opening of the game as its scene would hold it, built in code for the Unity stand-in.
// Art the scene lacks is a blank placeholder object.
using System;
using System.Linq;
using UnityEngine;

public static class Opening
{
	// The level's points, in their order along x.
	static readonly string[] Points = ("BusyStreetStartPoint ParkStartPoint ForestJumpPoint ForestJumpPoint2 ForestJumpPoint3 " +
		"ForestJumpPoint4 ForestJumpPoint5 SkyStartPoint SkyPoint2 SkyPoint3 SkyPoint4 SkyPoint5 SkyPoint6 SkyPoint7 SkyPoint8 " +
		"SkyPoint9 SkyPoint10 FinalPartStartPoint FinalPartJump FinalPartSpaceSkyEnterPoint FinalPartSpaceSkyExitPoint " +
		"AfterSpaceSkyComeBackAndBeforeSunComesStartPoint EnterSunPoint1 EnterSunPoint2 EnterSunPoint3 EnterSunPoint4 GameEndPoint").Split(' ');

	// A drag bubble's small bubbles, in the order they are collected.
	public static readonly string[] Smalls = { "bubble_small_1", "bubble_small_2", "bubble_small_3", "last_bubble_small" };

	// What the tutorial manager turns on as the tutorial goes.
	static readonly string[] TutorialTexts = ("touchTheBubbleAsItLightsUp turorialArrow arrow_Text noteCounter_text bubble_note_gui " +
		"TextMeshUseHeadphones hold_text drag_text slashMark_text forSome_text jazz_text arrow2").Split(' ');

	public static GameObject Blank(string name, float x = 0, float y = 0, Transform parent = null)
	{
		var blank = new GameObject(name);
		blank.AddComponent<Renderer>();
		blank.AddComponent<Animation>();
		blank.AddComponent<AudioSource>();
		blank.AddComponent<GUIText>();
		blank.transform.position = new Vector3(x, y);
		blank.transform.parent = parent;
		return blank;
	}

	// Gives each object field that the scene would set, and the code has left unset, a blank placeholder.
	public static T Fill<T>(T script) where T : Component
	{
		foreach (var field in script.GetType().GetFields().Where(f => !f.IsStatic && f.GetValue(script) == null)) {
			if (field.FieldType == typeof(GameObject))
				field.SetValue(script, Blank(field.Name));
			else if (field.FieldType == typeof(Transform))
				field.SetValue(script, Blank(field.Name).transform);
			else if (field.FieldType == typeof(TextMesh))
				field.SetValue(script, Blank(field.Name).AddComponent<TextMesh>());
		}
		return script;
	}

	// Sets the field where the script has one.
	public static void Set(object script, string field, object value) => script.GetType().GetField(field)?.SetValue(script, value);

	public static T Get<T>(object script, string field) => (T)script.GetType().GetField(field).GetValue(script);

	// A script on a pressable placeholder.
	public static T Make<T>(string name, float x, float y, Transform parent = null) where T : MonoBehaviour, new()
	{
		var made = Blank(name, x, y, parent);
		made.AddComponent<Collider2D>();
		return made.AddComponent<T>();
	}

	// A note inside a bubble, flying to the woman once sent.
	public static bubble_note Note(Component bubble, GameObject glow, GameObject woman, int tutorialDrag = 0, GameObject manager = null)
	{
		var note = Blank("note", bubble.transform.position.x, bubble.transform.position.y, bubble.transform).AddComponent<bubble_note>();
		note.shadow_woman_place = woman.transform;
		note.bubble_outerglow = glow;
		note.ForTutorialBigBubbleNotesPut1 = tutorialDrag;
		note.tutorialManagerobeject = manager;
		return note;
	}

	// A bubble's glow, sprite and four notes.
	public static T Bubble<T>(T bubble, GameObject woman, int tutorialDrag = 0, GameObject manager = null) where T : Component
	{
		var glow = Blank("bubble_outerglow", bubble.transform.position.x, bubble.transform.position.y, bubble.transform);
		Set(bubble, "bubble_outerglow", glow);
		Set(bubble, "bubbleBig", Blank("bubbleBig", bubble.transform.position.x, bubble.transform.position.y, bubble.transform));
		Set(bubble, "shadow_woman", woman);
		for (var i = 1; i <= 4; i++)
			Set(bubble, "Bubble_note" + i, Note(bubble, glow, woman, tutorialDrag, manager).gameObject);
		return bubble;
	}

	// The shadow woman at x 0, with the level's points ahead of her.
	public static smooth_moves_shadow_woman Woman()
	{
		var woman = Blank("shadow_woman").AddComponent<smooth_moves_shadow_woman>();
		woman.gameObject.AddComponent<Rigidbody2D>();
		woman.ShadowWomanMiddlePoint = Blank("ShadowWomanMiddlePoint", 0, 1, woman.transform);
		woman.AllColorfullSkySpaceTiles = Blank("AllColorfullSkySpaceTiles");
		woman.AllColorfullSkySpaceTilesButtonPoint = Blank("AllColorfullSkySpaceTilesButtonPoint", 0, 0, woman.AllColorfullSkySpaceTiles.transform);
		woman.newTypeSoptLight = Blank("newTypeSoptLight");
		woman.newTypeSoptLight.AddComponent<Collider2D>();
		for (var i = 0; i < Points.Length; i++)
			Set(woman, Points[i], Blank(Points[i], 20 + 10 * i));
		return Fill(woman);
	}

	public static Camera MainCamera()
	{
		var camera = Blank("Main Camera", 0, 0);
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		return camera.AddComponent<Camera>();
	}

	// Level 0: the woman waiting, the tutorial with its first bubble and its drag bubble, the note counter and the restart button.
	public static void Build()
	{
		MainCamera();
		var woman = Woman();

		var manager = Blank("tutorialManager").AddComponent<tutorialManager>();
		var counter = Blank("TextMeshNoteCounter", -6, 4).AddComponent<TextMeshNoteCounter>();
		counter.t = counter.gameObject.AddComponent<TextMesh>();
		manager.shadowWoman = woman.gameObject;
		manager.TextMeshNoteCounter = counter.gameObject;

		var first = Bubble(Make<bubbleBigPressBlackTutorial>("bubbleBigParentblacktutorial", 12, 2), woman.gameObject);
		first.distanceFromShadowWoman = 3;
		first.tutorialManagerobeject = manager.gameObject;
		first.FirstTutorialBubblePlace = Blank("FirstTutorialBubblePlace", 12, 2);
		first.LightEndPlace = Blank("LightEndPlace", 1, 2);
		first.FirstTutorialBubbleLeftScreenEndPlace = Blank("FirstTutorialBubbleLeftScreenEndPlace", -12, 2);
		manager.bubbleBigParentblacktutorial = Fill(first).gameObject;
		Fill(manager);
		foreach (var text in TutorialTexts)
			Get<GameObject>(manager, text).renderer.enabled = false;
		manager.note_counter_gui.guiText.enabled = false;

		var group = Blank("BubbleDragAllGroup", 40, 2);
		var drag = Bubble(Make<BubbleDragTurorial>("BubbleDragTurorial", 40, 2, group.transform), woman.gameObject, 1, manager.gameObject);
		drag.tutorialManagerobeject = manager.gameObject;
		drag.BubbleDragAllGroup = group;
		drag.TutorialBubbleDragStartingPlace = Blank("TutorialBubbleDragStartingPlace", 8, 2);
		drag.TutorailDragBubbleLeftScreenEndPlace = Blank("TutorailDragBubbleLeftScreenEndPlace", -12, 2);
		drag.BubbleDragTutorialBigBubblePlace = Blank("BubbleDragTutorialBigBubblePlace", 40, 2, group.transform);
		for (var i = 1; i <= 4; i++) {
			var small = Make<DragSmallBubble>(Smalls[i - 1], 40 + 1.5f * i, 2, group.transform);
			small.shadow_woman = woman.gameObject;
			small.bubble_big_outerglow = drag.bubble_outerglow;
			small.bubble_note_object = Note(small, Blank("small_bubble_outerglow"), woman.gameObject).gameObject;
			Set(drag, Smalls[i - 1], Fill(small).gameObject);
			Set(drag, "BubbleDragTutorialBubbleSmallPlace" + i, Blank("BubbleSmallPlace", 40 + 1.5f * i, 2, group.transform));
			Set(drag, "TutorialBubbleSmallBubbleNote" + i, small.bubble_note_object);
			Set(drag, "TutorialBubbleSmallBubbleNotePlace" + i, Blank("NotePlace", 40 + 1.5f * i, 2, group.transform));
		}
		Fill(drag);

		var restart = Make<RestartV2>("RestartV2", -6, 3);
		restart.shadowWoman = woman.gameObject;
		Fill(restart);
	}

	// Frames until the condition holds; an opening that never gets there is a fault.
	public static void RunUntil(Func<bool> condition, int frames = 2000)
	{
		for (var i = 0; !condition(); i++) {
			if (i == frames)
				throw new InvalidOperationException("the opening did not get there");
			Host.Frame();
		}
	}

	// A press on an object where it is, as a player's finger would give it.
	public static void Tap(GameObject target)
	{
		Host.PointAt(target.transform.position);
		Host.Press();
		Host.Frame();
	}

	// The pointer kept on a moving object, frame after frame, as a finger a little below and left of its centre.
	public static void Follow(GameObject target, int frames)
	{
		for (var i = 0; i < frames; i++) {
			Host.PointAt(target.transform.position + new Vector3(-0.25f, -0.25f));
			Host.Frame();
		}
	}
}
