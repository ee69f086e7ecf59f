// Run through the level, the woman passing the level's points in their order.
using UnityEngine;
using Xunit;

public class LevelTests : Scene
{
	[Fact]
	public void Passing_the_points_in_order_plays_the_level_through_to_the_thank_you()
	{
		var woman = Opening.Woman();
		// The first cloud-running bubble is placed far out at x = 1000.
		woman.bubbleBigPressBlackFirstOnCloudRunning = Tapper<bubbleBigPressBlack>(woman, 1000).gameObject;
		woman.beforGameStart = false;
		woman.TutorialEnd = true;
		var jumps = woman.gameObject.rigidbody2D;

		// Each RunUntil waits for the next stage flag. The asserts after each one check the music,
		// animations and flags expected at that stage.
		Opening.RunUntil(() => woman.zoomedOut);
		Assert.True(smooth_moves_shadow_woman.EnterBusyStreet);
		Assert.True(woman.camera1.animation["camera"].enabled);
		Assert.True(woman.backgroundBlue.animation["backgroundBluebecomeBig"].enabled);

		Opening.RunUntil(() => woman.cameraZoomIn);
		Assert.True(woman.camera1.animation["cameraZoomIn"].enabled);
		Opening.RunUntil(() => woman.jumpedInPark);
		Assert.False(smooth_moves_shadow_woman.EnterBusyStreet);
		// Vertical velocities are the summed jump forces × 0.02. The first jump of 600 gives 12;
		// by jumpedInPark5 the total is 600 + 3 × 500 + 800 = 2900, which gives 58.
		Assert.Equal(600 * 0.02f, jumps.velocity.y, 3);
		Opening.RunUntil(() => woman.jumpedInPark5);
		Assert.Equal((600 + 500 * 3 + 800) * 0.02f, jumps.velocity.y, 3);

		Opening.RunUntil(() => woman.EnteredSky);
		Assert.True(woman.SkyMusic.audio.isPlaying);
		// In the sky the body is kinematic and the sky music plays. Entering the final part stops
		// that music and starts the final-part music.
		Assert.True(jumps.isKinematic);
		Opening.RunUntil(() => woman.EnterSkyCityView);
		Opening.RunUntil(() => woman.RunOnCloudsStarted);
		Assert.True(woman.AllSkyCityViewEndAnimationPlayed);
		Assert.True(woman.targetScript_BubbleBigPress.FirstBubbleOnCloudRunningIsHere);

		Opening.RunUntil(() => woman.EnteredFinalPart);
		Assert.False(woman.SkyMusic.audio.isPlaying);
		Assert.True(woman.FinalPartMusic.audio.isPlaying);
		Opening.RunUntil(() => woman.BackGroundSunEnter4Happened);
		Assert.True(woman.BackGroundSun.animation["SunEnterPart3"].enabled);
		Assert.True(woman.FinalCarsGroupGo);

		Opening.RunUntil(() => woman.EndPosePlayed2ndTime);
		Assert.True(woman.DontGoRight);
		Assert.True(woman.animation["endPose"].enabled);
		// After the end pose has played a second time, z starts ThankYou8 within one frame.
		Host.KeyDown("z");
		Host.Frame();
		Assert.True(woman.animation["ThankYou8"].enabled);
	}
}
