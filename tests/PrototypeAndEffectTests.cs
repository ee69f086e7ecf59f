// The shooter prototype; walk and jump; rainbow balls; effects;
// frame rate and tutorial music; scale the GUI.
using System;
using System.Linq;
using UnityEngine;
using Xunit;

public class PrototypeAndEffectTests : Scene
{
	/// <summary>
	/// In these tests only bullets and their template carry a TextMesh, so this count is the
	/// bullets plus one.
	/// </summary>
	static int Bullets => GameObject.FindObjectsOfType(typeof(TextMesh)).Length;

	static GameObject Bullet()
	{
		// The template is placed at y = -50; its TextMesh makes it and every copy count as a
		// bullet.
		var bullet = Opening.Blank("bullet", 0, -50);
		bullet.AddComponent<TextMesh>();
		return bullet;
	}

	[Fact]
	public void Z_fires_from_both_barrels_at_the_fire_rate_and_the_arrows_push_and_turn()
	{
		var player = Opening.Blank("player").AddComponent<playerControl>();
		player.gameObject.AddComponent<Rigidbody>();
		player.bullet = Bullet();
		player.fireRate = 0.5f;
		player.force = 50;
		player.rotateForce = 100;
		Opening.Fill(player);
		Host.KeyDown("z");
		Host.Frames(40);
		// At fireRate 0.5 with z held, 40 frames give one volley of two bullets and 30 more frames
		// give a second, so the count is 1 + 2 per volley.
		Assert.Equal(1 + 2, Bullets);
		Host.Frames(30);
		Assert.Equal(1 + 2 * 2, Bullets);
		Host.KeyDown("up");
		Host.KeyDown("left");
		Host.Frame();
		// With up and left held for one frame, force 50 gives a forward velocity of 1 (50 × 0.02),
		// and rotateForce 100 gives an angular velocity of -2 around y (100 × 0.02).
		Assert.Equal(new Vector3(0, 0, 1), player.rigidbody.velocity);
		Assert.Equal(new Vector3(0, -2, 0), player.rigidbody.angularVelocity);
	}

	[Theory]
	[InlineData(typeof(EnemyControl))]
	[InlineData(typeof(EnemyControl1))]
	public void An_enemy_turns_to_the_player_and_fires_at_its_rate_only_within_10(Type script)
	{
		var player = Opening.Blank("player", 0, 0);
		var enemy = (MonoBehaviour)Opening.Blank("enemy", 0, 0).AddComponent(script);
		// With the player at x = 20, beyond 10, the enemy turns to face +x but fires nothing, so
		// only the template remains.
		MoveTo(player, 20);
		Opening.Set(enemy, "bullet", Bullet());
		Opening.Set(enemy, "fireRate", 0.5f);
		Opening.Fill(enemy);
		Host.Frames(50);
		Assert.Equal(1, Bullets);
		Assert.Equal(1, enemy.transform.forward.x, 3);
		// At 0, 5 the player is within 10. The enemy faces +y and fires two bullets in 50 frames.
		MoveTo(player, 0, 5);
		Host.Frames(50);
		Assert.Equal(1, enemy.transform.forward.y, 3);
		Assert.Equal(3, Bullets);
	}

	[Fact]
	public void The_manager_places_one_enemy()
	{
		var manager = Opening.Blank("manager").AddComponent<manager>();
		manager.enemy = Bullet();
		Host.Frame();
		// The copy is found by the name Unity gives instantiated objects. Exactly one must exist,
		// with x in -10 to 9.
		var enemies = GameObject.FindObjectsOfType(typeof(TextMesh)).Cast<TextMesh>().Where(e => e.gameObject.name == "bullet(Clone)").ToList();
		Assert.Single(enemies);
		Assert.InRange(enemies[0].transform.position.x, -10, 9);
	}

	[Theory]
	[InlineData(typeof(CharacterControllerJS))]
	[InlineData(typeof(CharacterControllerJS1))]
	[InlineData(typeof(h))]
	public void The_arrow_axes_walk_the_character_on_the_ground_and_space_jumps_it_until_gravity_brings_it_down(Type script)
	{
		var walker = Opening.Blank("walker");
		walker.AddComponent<CharacterController>();
		var controller = (MonoBehaviour)walker.AddComponent(script);
		Opening.Set(controller, "speed", 5f);
		Opening.Set(controller, "jumpSpeed", 10f);
		Opening.Set(controller, "gravity", 20f);
		// Right held for 50 frames at speed 5 must move x to between 4.5 and 5 while y stays 0.
		// Two frames of space lift it, and 100 frames of gravity 20 bring y back to 0.
		Host.KeyDown("right");
		Host.Frames(50);
		Assert.InRange(walker.transform.position.x, 4.5f, 5);
		Assert.Equal(0, walker.transform.position.y);
		Host.KeyUp("right");
		Host.KeyDown("space");
		Host.Frames(2);
		Host.KeyUp("space");
		Assert.True(walker.transform.position.y > 0);
		Host.Frames(100);
		Assert.Equal(0, walker.transform.position.y);
	}

	[Fact]
	public void Space_by_a_rainbow_ball_sends_it_to_light_its_strip_and_a_strip_lit_out_of_order_resets_them_all()
	{
		var player = Opening.Blank("player");
		// Red starts with its strip hidden and a place at -3. Yellow shares red's red and orange
		// strips and has its own yellow and green strips hidden.
		var red = Opening.Fill(Opening.Blank("red").AddComponent<redRainbowBall>());
		red.player = player;
		red.pointB = new Vector3(5, 0);
		red.place = Opening.Blank("redPlace", -3);
		red.rainbowStrip.renderer.enabled = false;
		var yellow = Opening.Blank("yellow", 0, 0.2f).AddComponent<yellowRainBall>();
		yellow.gameObject.AddComponent<AudioSource>();
		yellow.player = player;
		yellow.pointB = new Vector3(20, 0.2f);
		yellow.redRainBall = red.gameObject;
		yellow.redRainbowStrip = red.rainbowStrip;
		yellow.orangeRainbowStrip = red.orangeRainbowStrip;
		yellow.rainbowStrip = yellow.yellowbowStrip = Opening.Blank("yellowStrip");
		Opening.Fill(yellow);
		yellow.yellowbowStrip.renderer.enabled = yellow.greenRainbowStrip.renderer.enabled = false;
		// One frame of space with both balls near the player starts red's sound and yellow's first
		// sound.
		Host.KeyDown("space");
		Host.Frame();
		Host.KeyUp("space");
		Assert.True(red.audio.isPlaying);
		Assert.True(yellow.audio1.isPlaying);

		// When red's strip lights, red is at its place at -3 and yellow's second sound has not
		// started. Once it starts, every strip is off again, red is back at 0 and yellow sits at
		// yellowRainBallPlace.
		Opening.RunUntil(() => red.rainbowStrip.renderer.enabled, 1000);
		Assert.Equal(-3, red.transform.position.x);
		Assert.False(yellow.audio2.isPlaying);
		Opening.RunUntil(() => yellow.audio2.isPlaying, 1000);
		Assert.False(red.rainbowStrip.renderer.enabled || yellow.yellowbowStrip.renderer.enabled || red.orangeRainbowStrip.renderer.enabled);
		Assert.Equal(0, red.transform.position.x);
		Assert.Equal(yellow.yellowRainBallPlace.transform.position, yellow.transform.position);
	}

	[Fact]
	public void The_effects_pulse_orbit_swap_shaders_switch_tree_colliders_and_make_a_bubble_on_click()
	{
		var star = Opening.Fill(Opening.Blank("star").AddComponent<stars1>());
		// With ChangeAmount and ChangeAmountMultiplier at 0.1, the star's x scale is 1.15 after 15
		// frames and back to 1 after 44 more.
		star.ChangeAmount = star.ChangeAmountMultiplier = 0.1f;
		var cityStar = Opening.Blank("cityStar").AddComponent<CityViewStar>();
		cityStar.skyCityStarAnimationNum = 8;
		var recording = Opening.Blank("rec").AddComponent<RecAnimationCode>();
		var orbit = Opening.Blank("orbit", 2, 0).AddComponent<testscript>();
		orbit.target = Opening.Blank("target").transform;
		var round = Opening.Blank("round").AddComponent<roundtest>();
		var specular = Opening.Blank("sjader").AddComponent<sjader>();
		var emission = Opening.Blank("sjader1").AddComponent<sjader1>();
		var woman = Opening.Blank("woman", 0, -1);
		var trees = Opening.Make<ParkTreesCollider>("trees", 50, 0);
		trees.ShadowWoman = woman;
		var click = Opening.Make<clicksound>("click", 0, 0);
		click.shadowWomanMiddle = Opening.Blank("middle", 1, 1);
		click.BubbleAppear = Opening.Blank("bubble", 0, 0);
		Host.Frames(15);
		Assert.Equal(1.15f, star.transform.localScale.x, 3);
		Assert.True(star.animation["staralpha"].enabled);
		Assert.True(cityStar.animation["cityViewStar5Animation8"].enabled);
		// round is expected at y = 1.66 after 15 frames, and countForSkyRound within ±1.1 after
		// 59.
		Assert.Equal(1.66f, round.transform.position.y, 3);
		Host.Frames(44);
		Assert.InRange(round.countForSkyRound, -1.1f, 1.1f);
		Assert.Equal(1, star.transform.localScale.x, 3);
		// The orbit starts 2 from the target and must stay exactly 2 from the origin while leaving
		// y = 0.
		Assert.Equal(2, Vector3.Distance(orbit.transform.position, Vector3.zero), 3);
		Assert.True(orbit.transform.position.y != 0);
		Assert.Equal("Specular", specular.renderer.material.shader.name);
		Assert.Equal("Emission", emission.renderer.material.shader.name);
		// Trees at x = 50 keep their collider off while the woman is at y = -1. Moving her to y =
		// 1 turns it on.
		Assert.False(trees.collider2D.enabled);

		// Space and the tap start RecAnimationCode and move click to the middle object at 1, 1.
		// The next frame, a bubble(Clone) appears at 3.12, 1, while the BubbleAppear template
		// stays at the origin.
		Host.KeyDown("space");
		MoveTo(woman, 0, 1);
		Opening.Tap(click.gameObject);
		Assert.True(recording.animation["RecAnimationCode"].enabled);
		Assert.True(trees.collider2D.enabled);
		Assert.Equal(new Vector3(1, 1), click.transform.position);
		Host.Frame();
		Assert.NotNull(GameObject.Find("bubble(Clone)"));
		Assert.Equal(3.12f, GameObject.Find("bubble(Clone)").transform.position.x, 3);
		Assert.Equal(1, GameObject.Find("bubble(Clone)").transform.position.y);
		Assert.Equal(Vector3.zero, click.BubbleAppear.transform.position);
	}

	[Fact]
	public void Fps_writes_the_frame_rate_into_its_text_or_turns_itself_off_and_the_tutorial_music_starts_near_the_woman()
	{
		// The object from Blank carries a guiText; the bare GameObject has none. After 30 frames
		// the first shows 50.00 and the bare one has disabled itself.
		var counter = Opening.Blank("fps").AddComponent<fps>();
		var bare = new GameObject("fps without text").AddComponent<fps>();
		var woman = Opening.Woman();
		var sound = Opening.Blank("sound", 10).AddComponent<tutorialFullSoundController>();
		sound.shadow_woman = sound.shadowWoman = woman.gameObject;
		sound.fpsGameObject = counter.gameObject;
		sound.distanceFromShadowWoman = 3;
		Opening.Fill(sound);
		Host.Frames(30);
		Assert.Equal("50.00", counter.guiText.text);
		Assert.False(bare.enabled);
		Assert.False(sound.FullTutorialMusic.audio.isPlaying);
		// The sound sits at x = 10 with distance 3. The music starts only once the woman is at 8,
		// which is 2 away.
		MoveTo(woman.gameObject, 8);
		Host.Frame();
		Assert.True(sound.FullTutorialMusic.audio.isPlaying);
	}

	[Fact]
	public void Gui_scale_scales_every_text_offset_and_font_size_by_the_screen_against_320_by_640()
	{
		// 640 by 960 against 320 by 640 is a factor of 2 in x and 1.5 in y. Offset 10, 20 becomes
		// 20, 30, and font size 12 becomes 24, following the x factor.
		Screen.width = 640;
		Screen.height = 960;
		var texts = Enumerable.Range(1, 2).Select(i => Opening.Blank("text").guiText).ToList();
		texts.ForEach(t => { t.pixelOffset = new Vector2(10, 20); t.fontSize = 12; });
		new GameObject("scale").AddComponent<GuiScale>();
		Host.Frames(3);
		Assert.All(texts, t => Assert.Equal(new Vector2(20, 30), t.pixelOffset));
		Assert.All(texts, t => Assert.Equal(24, t.fontSize));
	}
}
