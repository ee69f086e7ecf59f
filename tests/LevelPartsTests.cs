// Cars; camera; clouds take colour; the final part with the replacement woman.
using System.Linq;
using UnityEngine;
using Xunit;

public class LevelPartsTests : Scene
{
	[Fact]
	public void Each_car_drives_in_its_part_of_the_level_and_stands_still_otherwise()
	{
		var woman = Opening.Woman();
		// Three car objects numbered 0, 1 and 3 and two carFromLeft objects numbered 0 and 1, all
		// at speed 5. X() returns their x positions in that order, rounded to three decimals.
		var cars = new[] { 0, 1, 3 }.Select(number => {
			var car = Opening.Blank("car").AddComponent<car>();
			car.shadowWoman = woman.gameObject;
			car.CarNumaber = number;
			car.carSpeed = 5;
			return car.gameObject;
		}).Concat(new[] { 0, 1 }.Select(number => {
			var car = Opening.Blank("carFromLeft").AddComponent<carFromLeft>();
			car.shadowWoman = woman.gameObject;
			car.CarNumaber = number;
			car.carSpeed = 5;
			return car.gameObject;
		})).ToArray();
		double[] X() => cars.Select(c => System.Math.Round(c.transform.position.x, 3)).ToArray();

		// Ten frames before the static EnterBusyStreet flag is set must leave all five at 0.
		Host.Frames(10);
		Assert.Equal(new double[] { 0, 0, 0, 0, 0 }, X());
		smooth_moves_shadow_woman.EnterBusyStreet = true;
		Host.Frames(10);
		// In the busy street, car 0 reaches -1 and carFromLeft 0 reaches 1. Car 1, car 3 and
		// carFromLeft 1 stay at 0.
		Assert.Equal(new double[] { -1, 0, 0, 1, 0 }, X());
		// With the final part entered and FinalCarsGroupGo set, car 1 and car 3 reach -1 and
		// carFromLeft 1 reaches 1. Car 0 and carFromLeft 0 keep -1 and 1 after EnterBusyStreet is
		// cleared.
		woman.EnteredFinalPart = true;
		woman.FinalCarsGroupGo = true;
		smooth_moves_shadow_woman.EnterBusyStreet = false;
		Host.Frames(10);
		Assert.Equal(new double[] { -1, -1, -1, 1, 1 }, X());
	}

	[Fact]
	public void The_camera_zooms_once_the_woman_is_past_70_and_the_follower_keeps_on_the_player()
	{
		// The woman starts at x = 60, under 70. The field of view therefore stays 60 while the
		// follower copies her x.
		var woman = Opening.Blank("shadow_woman", 60);
		var zoom = Camera.main.gameObject.AddComponent<camera>();
		zoom.shadowWoman = woman;
		zoom.zoom = 30;
		zoom.smooth = 1;
		var follower = Opening.Blank("follower").AddComponent<cameraControl>();
		follower.player = woman;
		Host.Frames(5);
		Assert.Equal(60, Camera.main.fieldOfView);
		Assert.Equal(60, follower.transform.position.x);
		// After she moves to 80, 2, five frames with zoom 30 and smooth 1 must lower the field of
		// view below 60 but not under 54. The follower must match her position exactly.
		MoveTo(woman, 80, 2);
		Host.Frames(5);
		Assert.InRange(Camera.main.fieldOfView, 54, 59.9f);
		Assert.Equal(new Vector3(80, 2), follower.transform.position);
	}

	[Fact]
	public void Each_cloud_group_plays_its_colour_animation_once_when_its_bubble_glows()
	{
		var woman = Opening.Woman();
		var clouds = Opening.Fill(Opening.Blank("clouds").AddComponent<RunningOnCloudsColorController>());
		// Eleven bubbles are placed at x = 10, 20, … 110. The first goes into
		// firstBubbleToAffectColor and the rest into BubbleToAffectColorNumber2 to 11.
		clouds.firstBubbleToAffectColor = Tapper<bubbleBigPressBlack>(woman, 10).gameObject;
		for (var i = 2; i <= 11; i++)
			Opening.Set(clouds, "BubbleToAffectColorNumber" + i, Tapper<bubbleBigPressBlack>(woman, 10 * i).gameObject);
		Host.Frame();
		Assert.False(clouds.ColorCloud1AnimationPlayed);

		// At x = 8, near the bubble at 10, ColorCloud1 starts and has ended 60 frames later. The
		// second group waits until she is at 18, near the bubble at 20.
		MoveTo(woman.gameObject, 8);
		Host.Frames(2);
		Assert.True(clouds.CloudToChangeColorNumber1Parent.animation["ColorCloud1"].enabled);
		Host.Frames(60);
		Assert.False(clouds.CloudToChangeColorNumber1Parent.animation["ColorCloud1"].enabled);
		Assert.False(clouds.ColorCloud2AnimationPlayed);
		MoveTo(woman.gameObject, 18);
		Host.Frames(2);
		Assert.True(clouds.CloudToChangeColorNumber2Parent.animation["ColorCloud2_2"].enabled);
	}

	/// <summary>
	/// Gives the replacement woman a Rigidbody2D and seven path points at x = 5, 10, … 35 in the
	/// listed order, so GameEndPoint is at 5 + 5 × 6 = 35.
	/// </summary>
	ShadowWomanReplacement Replacement()
	{
		var woman = Opening.Blank("ShadowWomanReplacement").AddComponent<ShadowWomanReplacement>();
		woman.gameObject.AddComponent<Rigidbody2D>();
		var points = new[] { "FinalPartStartPoint", "FinalPartJump", "EnterSunPoint1", "EnterSunPoint2", "EnterSunPoint3", "EnterSunPoint4", "GameEndPoint" };
		for (var i = 0; i < points.Length; i++)
			Opening.Set(woman, points[i], Opening.Blank(points[i], 5 + 5 * i));
		return Opening.Fill(woman);
	}

	[Fact]
	public void R_sets_the_replacement_woman_going_through_the_final_part_to_the_end_point()
	{
		var woman = Replacement();
		Host.Frames(5);
		Assert.Equal(0, woman.transform.position.x);
		// Before r she holds x = 0. One frame of r sets her going.
		Host.KeyDown("r");
		Host.Frame();
		Host.KeyUp("r");
		// Past 5 the final-part music plays. Past 15 her upward velocity is (400 + 1000) × 0.02 =
		// 28. Past 30 SunEnterPart3 runs, and 200 frames later she rests between 35 and 35.2, at
		// GameEndPoint.
		Opening.RunUntil(() => woman.transform.position.x > 5);
		Assert.True(woman.FinalPartMusic.audio.isPlaying);
		Opening.RunUntil(() => woman.transform.position.x > 15);
		Assert.Equal((400 + 1000) * 0.02f, woman.rigidbody2D.velocity.y, 3);
		Opening.RunUntil(() => woman.transform.position.x > 30);
		Assert.True(woman.BackGroundSun.animation["SunEnterPart3"].enabled);
		Host.Frames(200);
		Assert.InRange(woman.transform.position.x, 35, 35.2f);
	}

	[Fact]
	public void On_Android_a_touch_sets_the_replacement_woman_going_and_r_does_not()
	{
		var woman = Replacement();
		// On Android, five frames with r held leave her at 0; only the touch starts her.
		Application.platform = RuntimePlatform.Android;
		Host.KeyDown("r");
		Host.Frames(5);
		Assert.Equal(0, woman.transform.position.x);
		Host.Touch();
		Host.Frames(5);
		Assert.True(woman.transform.position.x > 0);
	}
}
