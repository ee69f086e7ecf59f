// The runner prototype; collectibles.
using System;
using UnityEngine;
using Xunit;

public class RunnerAndCollectibleTests : Scene
{
	[Fact]
	public void Z_starts_the_run_and_its_music_and_a_note_reached_switches_the_music_back()
	{
		var runner = Opening.Blank("shadowWoman").AddComponent<shadowWoman>();
		runner.gameObject.AddComponent<Rigidbody2D>();
		Opening.Fill(runner);
		var note = Opening.Blank("note", 3).AddComponent<note>();
		note.shadow_woman = runner.gameObject;
		note.original_sound = runner.original_sound;
		note.wrong_sound = runner.wrong_sound;
		// Before z the runner holds x = 0 for five frames.
		Host.Frames(5);
		Assert.Equal(0, runner.transform.position.x);

		// z stops the opening sound and starts the original and wrong sounds, with the wrong one
		// at volume 0. Space then plays the jump animation.
		Host.KeyDown("z");
		Host.Frame();
		Assert.False(runner.opening_sound.audio.isPlaying);
		Assert.True(runner.original_sound.audio.isPlaying);
		Assert.True(runner.wrong_sound.audio.isPlaying);
		Assert.Equal(0, runner.wrong_sound.audio.volume);
		Host.KeyDown("space");
		Host.Frames(3);
		Assert.True(runner.shadow_woman_smooth_moves.animation["jump"].enabled);
		// The volumes are swapped by hand. Reaching the note at x = 3 must hide it and restore
		// original to 1 and wrong to 0.
		runner.wrong_sound.audio.volume = 1;
		runner.original_sound.audio.volume = 0;
		Opening.RunUntil(() => note.collected, 100);
		Assert.True(runner.transform.position.x > 2);
		Assert.False(note.renderer.enabled);
		Assert.Equal(1, runner.original_sound.audio.volume);
		Assert.Equal(0, runner.wrong_sound.audio.volume);
	}

	[Fact]
	public void Up_when_the_arrows_are_on_their_lines_gives_the_jump_the_flag_and_the_lift()
	{
		var player = Opening.Blank("player");
		player.AddComponent<Rigidbody2D>();
		// Three arrows start at x = 10 at heights 2, -2 and 4. Each gets the player and a yellow
		// marker at x = 5 on its own height.
		var jump = Opening.Blank("e3", 10, 2).AddComponent<e3>();
		var flag = Opening.Blank("errow", 10, -2).AddComponent<errow>();
		var lift = Opening.Blank("errow2", 10, 4).AddComponent<errow2>();
		foreach (var arrow in new MonoBehaviour[] { jump, flag, lift }) {
			Opening.Set(arrow, "player", player);
			Opening.Set(arrow, "yellow", Opening.Blank("yellow", 5, arrow.transform.position.y));
			Opening.Fill(arrow);
		}
		jump.force = 100;
		lift.upspeed = 2;
		Host.Frames(10);
		Assert.True(jump.transform.position.x < 10);
		// Up pressed while the arrows are still far from their markers sets none of the three
		// flags.
		Host.KeyDown("up");
		Host.Frame();
		Assert.False(jump.there || flag.hitArrow || lift.there);

		// Once the jump arrow's x is below 5.4, near its marker at 5, up must give the player y
		// velocity 2, play that arrow's sound, set the static speciallArrowMove and set lift's
		// there.
		Opening.RunUntil(() => jump.transform.position.x < 5.4f, 200);
		Host.KeyDown("up");
		Host.Frame();
		Assert.Equal(2, player.rigidbody2D.velocity.y, 3);
		Assert.True(jump.audio.isPlaying);
		Assert.True(shadowWoman.speciallArrowMove);
		Assert.True(lift.there);
		// With upspeed 2, ten frames must raise the player by exactly 0.4.
		var y = player.transform.position.y;
		Host.Frames(10);
		Assert.Equal(y + 0.4f, player.transform.position.y, 3);
	}

	[Fact]
	public void The_prototype_movers_run_right_and_f_jumps_on_space_and_is_pulled_down_at_its_note()
	{
		var sw = Opening.Blank("sw").AddComponent<sw>();
		sw.speed = 2;
		var mover = Opening.Blank("test");
		mover.AddComponent<Rigidbody2D>();
		mover.AddComponent<test>();
		var run = Opening.Blank("run").AddComponent<run>();
		run.shadow_woman = Opening.Blank("runner");
		run.shadow_woman.AddComponent<Rigidbody2D>();
		run.speed = 50;
		var f = Opening.Blank("f").AddComponent<f>();
		f.gameObject.AddComponent<Rigidbody2D>();
		f.force = 100;
		f.note = Opening.Blank("note", 500);
		Host.Frames(50);
		Assert.Equal(2, sw.transform.position.x, 3);
		Assert.Equal(3, mover.transform.position.x, 3);
		// The runner's Rigidbody2D is expected to have x velocity 1 with speed 50, that is 50 ×
		// 0.02.
		Assert.Equal(1, run.shadow_woman.rigidbody2D.velocity.x, 3);
		Assert.Equal(100, f.transform.position.x, 2);

		Host.KeyDown("space");
		Host.Frame();
		Assert.Equal(2, f.rigidbody2D.velocity.y, 3);
		MoveTo(f.note, f.transform.position.x + 2.5f);
		Host.Frame();
		Assert.Equal(2 - 0.16f, f.rigidbody2D.velocity.y, 3);
	}

	[Theory]
	[InlineData(typeof(collectiblesSprite), "collectibles", false)]
	[InlineData(typeof(collectiblesSprite1), "collectibles", false)]
	[InlineData(typeof(collectiblesSpritebutton), "collectibles", false)]
	[InlineData(typeof(collectiblesSpriteB), "collectible_colorChange _jump_1", true)]
	[InlineData(typeof(collectiblesSprite_button_jump), "collectible_colorChange _jump_1", true)]
	public void A_collectible_near_the_head_is_collected_once_its_animation_is_over_and_a_passed_one_turns_itself_off(Type script, string animation, bool jumps)
	{
		var woman = Opening.Blank("shadow_woman");
		woman.AddComponent<Rigidbody2D>();
		// Each collectible gets the woman as head_postion and shadow_woman, force 100 and itself
		// as collectible_place. One sits at x = 5 and the other at x = 30, ahead of her.
		MonoBehaviour Collectible(float x)
		{
			var collectible = (MonoBehaviour)Opening.Blank(script.Name, x, 0).AddComponent(script);
			collectible.gameObject.AddComponent<Collider2D>();
			Opening.Set(collectible, "head_postion", woman);
			Opening.Set(collectible, "shadow_woman", woman);
			Opening.Set(collectible, "force", 100f);
			Opening.Set(collectible, "collectible_place", collectible.gameObject);
			return Opening.Fill(collectible);
		}
		var first = Collectible(5);
		var passed = Collectible(30);
		Host.Frame();
		Assert.True(first.animation[animation].enabled);
		// A tap on the first frame, while the animation runs, leaves the collectible shown.
		Opening.Tap(first.gameObject);
		Host.Release();
		Host.Frame();
		Assert.True(first.renderer.enabled);

		Host.Frames(60);
		// After 60 frames the tap collects it. It and collectible_around are hidden and it
		// disables itself; the jumping scripts give the woman y velocity 2, the others 0.
		Opening.Tap(first.gameObject);
		Host.Frame();
		Assert.False(first.renderer.enabled);
		Assert.False(Opening.Get<GameObject>(first, "collectible_around").renderer.enabled);
		Assert.Equal(jumps ? 2 : 0, woman.rigidbody2D.velocity.y, 3);
		Assert.False(first.enabled);

		// Moving her to 35, past the collectible at 30, must make that collectible disable itself
		// without any press.
		MoveTo(woman, 35);
		Host.Frames(2);
		Assert.False(passed.enabled);
		if (script.GetField("x")?.GetValue(passed) is GameObject cross)
			Assert.True(cross.renderer.enabled);
	}

	[Theory]
	[InlineData(typeof(collectibles), "head_postion")]
	[InlineData(typeof(collectiblesSprite_feet), "front_postion")]
	[InlineData(typeof(collectiblesSprite_front), "front_postion")]
	[InlineData(typeof(collectiblesSprite_front_click), "front_postion")]
	public void A_plain_collectible_is_collected_by_pointing_or_pressing_only_within_3_of_the_player(Type script, string near)
	{
		// Near field and shadow_woman are both the player. A press with the player at -5 leaves
		// the collectible shown; after the player moves to -2, the same press hides it.
		var player = Opening.Blank("player", -5);
		player.AddComponent<Rigidbody2D>();
		var collectible = (MonoBehaviour)Opening.Blank(script.Name).AddComponent(script);
		collectible.gameObject.AddComponent<Collider2D>();
		Opening.Set(collectible, near, player);
		Opening.Set(collectible, "shadow_woman", player);
		Opening.Set(collectible, "force", 100f);
		Host.Frame();
		Press(collectible.gameObject);
		Assert.True(collectible.renderer.enabled);
		MoveTo(player, -2);
		Press(collectible.gameObject);
		Assert.False(collectible.renderer.enabled);
	}

	[Fact]
	public void Green_the_green_button_and_the_clock_are_collected_after_their_animation_and_turn_black_once_passed()
	{
		var woman = Opening.Blank("shadow_woman");
		// full_green follows the woman's transform at speed 10. The clock at 5, -3 is about 5.83
		// from her, inside distance_start_animation 10, so its animation starts on the first
		// frame.
		var green = Opening.Make<green>("green", 5, 0);
		var full = Opening.Blank("full_green", 5, 0).AddComponent<full_green_script>();
		full.shadow_woman_place = woman.transform;
		full.speed = 10;
		green.full_green = full.gameObject;
		var button = Opening.Make<green_button>("green_button", 5, 3);
		var clock = Opening.Make<clock>("clock", 5, -3);
		clock.distance_start_animation = 10;
		foreach (var item in new MonoBehaviour[] { green, button, clock }) {
			Opening.Set(item, "shadow_woman", woman);
			Opening.Set(item, "head_postion", woman);
			Opening.Fill(item);
		}
		Host.Frame();
		Assert.True(clock.m.animation["clock"].enabled);
		// A press before the animations end shows the colour change and full_green but does not
		// play the clock's success.
		foreach (var item in new MonoBehaviour[] { green, button, clock })
			Press(item.gameObject);
		Assert.True(green.changing_green_color.renderer.enabled);
		Assert.True(button.full_green.renderer.enabled);
		Assert.False(clock.clock_success_animation_played);

		Host.Frames(60);
		// After 60 frames a second press collects all three. Another 60 frames hide their pieces
		// and leave each disabled.
		foreach (var item in new MonoBehaviour[] { green, button, clock })
			Press(item.gameObject);
		Host.Frames(60);
		Assert.False(green.changing_green_color.renderer.enabled);
		Assert.False(full.renderer.enabled);
		Assert.False(button.full_green.renderer.enabled);
		Assert.False(clock.white_circle.renderer.enabled);
		Assert.False(green.enabled || button.enabled || clock.enabled);
	}

	[Fact]
	public void Passed_green_collectibles_and_clock_show_black_and_turn_themselves_off()
	{
		var woman = Opening.Blank("shadow_woman");
		var items = new MonoBehaviour[] { Opening.Make<green>("green", 5, 0), Opening.Make<green_button>("green_button", 5, 3), Opening.Make<clock>("clock", 5, -3) };
		foreach (var item in items) {
			Opening.Set(item, "shadow_woman", woman);
			Opening.Set(item, "head_postion", woman);
			Opening.Fill(item);
		}
		Host.Frame();
		// The woman at 6 has passed all three at x = 5 without any press. Two frames later each
		// shows black and has disabled itself.
		MoveTo(woman, 6);
		Host.Frames(2);
		Assert.True(((green)items[0]).black.renderer.enabled);
		Assert.True(((green_button)items[1]).black.renderer.enabled);
		Assert.True(IsBlack(((clock)items[2]).white_circle));
		Assert.All(items, item => Assert.False(item.enabled));
	}
}
