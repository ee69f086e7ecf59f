// Count the notes; restart and exit.
using System;
using UnityEngine;
using Xunit;

public class NoteAndRestartTests : Scene
{
	/// <summary>
	/// The second value is the count expected on the text mesh. Only bubble_note reaches 2 there;
	/// the other two scripts leave it at 0.
	/// </summary>
	[Theory]
	[InlineData(typeof(bubble_note), 2)]
	[InlineData(typeof(bubble_note1), 0)]
	[InlineData(typeof(bubble_note2), 0)]
	public void A_note_sent_to_the_woman_flies_to_her_hides_on_arrival_and_is_counted_once(Type script, int onTheTextMesh)
	{
		var woman = Opening.Blank("shadow_woman");
		var guiCounter = Opening.Blank("note_counter").AddComponent<note_counter>();
		var meshCounter = Opening.Blank("TextMeshNoteCounter").AddComponent<TextMeshNoteCounter>();
		meshCounter.t = meshCounter.gameObject.AddComponent<TextMesh>();
		var glow = Opening.Blank("bubble_outerglow");
		var notes = new Component[2];
		for (var i = 0; i < 2; i++) {
			// Two notes are placed at x = 4 and 5, each given the woman's transform and the shared
			// glow object before Fill.
			notes[i] = Opening.Blank("note", 4 + i, 3).AddComponent(script);
			Opening.Set(notes[i], "shadow_woman_place", woman.transform);
			Opening.Set(notes[i], "bubble_outerglow", glow);
			Opening.Fill(notes[i]);
		}
		Host.Frame();
		Assert.True(notes[0].renderer.enabled);
		// With the glow hidden and go_to_shadow_woman set, five frames move the first note left of
		// 4. The GUI count is still 0, because notes count only on arrival.
		glow.renderer.enabled = false;
		foreach (var note in notes)
			Opening.Set(note, "go_to_shadow_woman", true);
		Host.Frames(5);
		Assert.True(notes[0].transform.position.x < 4);
		Assert.Equal(0, note_counter.NumberOfNoteCollected);

		// After 60 more frames the flag is set a second time. Each note is still counted once, so
		// the GUI text reads 2 and the first note is hidden.
		Host.Frames(60);
		foreach (var note in notes)
			Opening.Set(note, "go_to_shadow_woman", true);
		Host.Frames(5);
		Assert.False(notes[0].renderer.enabled);
		Assert.Equal("2/1036", guiCounter.guiText.text);
		Assert.Equal(onTheTextMesh + "/1052", meshCounter.t.text);
	}

	[Theory]
	[InlineData(typeof(restart), 0, 5)]
	[InlineData(typeof(restartNew), 0, 5)]
	[InlineData(typeof(RestartV2), 5, 0)]
	public void Restart_reloads_a_fresh_level_with_its_counter_at_0_and_the_busy_street_not_entered(Type script, int guiCount, int meshCount)
	{
		// Level 0 holds a camera and a button at -6, 3 with the restart script, and is then
		// loaded. The statics are set to 5 after loading, so only the restart can bring them back.
		Host.Level(0, () => {
			Opening.MainCamera();
			var button = Opening.Blank("button", -6, 3);
			button.AddComponent<Collider2D>();
			Opening.Fill(button.AddComponent(script));
		});
		Host.Load(0);
		Host.Frame();
		var button = GameObject.Find("button");
		note_counter.NumberOfNoteCollected = TextMeshNoteCounter.NumberOfNoteCollected = 5;
		smooth_moves_shadow_woman.EnterBusyStreet = true;

		// The pointer sits at 260, height - 85 for restart's GUI button. The other scripts instead
		// get the pointer on the button object itself.
		Host.Pointer(260, Screen.height - 85);
		if (script != typeof(restart))
			Host.PointAt(button.transform.position);
		Host.Press();
		Host.Frame();
		// On press, RestartV2 only turns its sprite upside down (up.y = -1) and keeps the button.
		// The reload follows on release.
		if (script == typeof(RestartV2)) {
			Assert.Equal(-1, ((RestartV2)button.GetComponent(script)).ButtonSprite.transform.up.y, 3);
			Assert.True(button);
			Host.Release();
			Host.Frame();
		}
		// The old button is destroyed and a new one exists in the reloaded level. restart and
		// restartNew clear the GUI count and leave the mesh count at 5; RestartV2 does the
		// reverse.
		Assert.False(button);
		Assert.NotNull(GameObject.Find("button"));
		Assert.False(smooth_moves_shadow_woman.EnterBusyStreet);
		Assert.Equal(guiCount, note_counter.NumberOfNoteCollected);
		Assert.Equal(meshCount, TextMeshNoteCounter.NumberOfNoteCollected);
	}

	[Fact]
	public void Exit_quits_from_the_GUI_button_or_on_release_of_the_turned_sprite()
	{
		// ExitButton quits on a press at 140, height - 85.
		Opening.Blank("exit").AddComponent<ExitButton>();
		Host.Pointer(140, Screen.height - 85);
		Host.Press();
		Host.Frame();
		Assert.True(Host.Quitted);

		// Host.Reset comes before ExitButtonV2. This one turns its sprite on the tap and quits
		// only on release, so Quitted must still be false in between.
		Host.Reset();
		Opening.MainCamera();
		var exit = Opening.Make<ExitButtonV2>("exit", 0, 0);
		Opening.Fill(exit);
		Opening.Tap(exit.gameObject);
		Assert.Equal(-1, exit.ButtonSprite.transform.up.y, 3);
		Assert.False(Host.Quitted);
		Host.Release();
		Host.Frame();
		Assert.True(Host.Quitted);
	}
}
