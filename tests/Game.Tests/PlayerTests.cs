/*
 * Drives the players of Act1_Puzzle1 with held and tapped keys and checks running, turning,
 * jumping, crouching, thrown weapons, the jetpack unlock and knock-outs. Results are read from
 * positions, state fields, the camera's flags and which animation clips are enabled.
 */
using UnityEngine;
using Xunit;

/// <summary>The players of a level, driven by their keys.</summary>
public class PlayerTests
{
	[Fact]
	public void PlayerRunsTurnsJumpsThreeTimesAndCrouches()
	{
		Fresh.Start("Act1_Puzzle1");
		PlayerController p1 = Lv.P(1);
		Animation anim = Lv.Anim(1);
		Input.SetKey(KeyCode.D, true);
		Host.Frames(30);
		// 30 frames of D take player 1 to an x between 2.3 and 2.6.
		Assert.InRange(p1.transform.position.x, 2.3f, 2.6f);
		Assert.True(p1.isFacingRight && anim["runEdit"].enabled);
		Input.SetKey(KeyCode.D, false);
		Fresh.Tap(KeyCode.A);
		Assert.True(p1.isFacingLeft && !p1.isFacingRight);

		float top = 0;
		// numOfConsecutiveJumps counts the jumps after the first: after jump 0, 1, 2 it reads 0,
		// 1, 2, and the last one plays the triple-jump clip.
		for (int jump = 0; jump < 3; jump++)
		{
			Fresh.Tap(KeyCode.Space);
			Host.Frames(8);
			Assert.Equal(jump, p1.numOfConsecutiveJumps);
			top = p1.transform.position.y;
		}
		Assert.True(anim["JumpTriple"].enabled);
		// A fourth Space in the air leaves the count at 2, so three jumps is the limit.
		Fresh.Tap(KeyCode.Space);
		Assert.Equal(2, p1.numOfConsecutiveJumps);
		Assert.InRange(top, 4.5f, 6f);
		Host.Frames(120);
		// After 120 frames player 1 is back down at y 1 and the count is reset to 0.
		Assert.Equal(1f, p1.transform.position.y, 3);
		Assert.Equal(0, p1.numOfConsecutiveJumps);

		Input.SetKey(KeyCode.S, true);
		Input.SetKey(KeyCode.D, true);
		float x = p1.transform.position.x;
		Host.Frames(10);
		Assert.True(p1.isCrouching && anim["crouch"].enabled);
		// While crouching, holding D does not move player 1.
		Assert.Equal(x, p1.transform.position.x, 3);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(true, "boomerangObject(Clone)")]
	[InlineData(false, "hammerObject(Clone)")]
	public void HeldWeaponLeavesTheHandOnceTheThrowClipHasPlayed(bool boomerang, string thrown)
	{
		Fresh.Start("Act1_Puzzle1");
		PlayerController p1 = Lv.P(1);
		if (boomerang) p1.numOfBoomerangs = 1;
		else p1.numOfHammers = 1;
		// The weapon count is set first; the 60 frames pass before LeftControl throws.
		Host.Frames(60);
		Fresh.Tap(KeyCode.LeftControl);
		Assert.True(Lv.Anim(1)[boomerang ? "boomerangThrowEdit" : "hammerThrowEdit"].enabled);
		// The throw clip is playing, but no thrown clone exists yet.
		Assert.Null(GameObject.Find(thrown));

		Host.Frames(60);
		GameObject weapon = GameObject.Find(thrown);
		// 60 frames later the clone exists without a parent, so it has left the hand, and the
		// count has dropped to 0.
		Assert.Null(weapon.transform.parent);
		Assert.Equal(0, boomerang ? p1.numOfBoomerangs : p1.numOfHammers);
		Vector3 from = weapon.transform.position;
		Host.Frames(12);
		// Over 12 frames it travels 1.5 to 2 to the right; the hammer also rises.
		Assert.InRange(weapon.transform.position.x - from.x, 1.5f, 2f);
		if (!boomerang) Assert.True(weapon.transform.position.y > from.y);
		Assert.Empty(Engine.errors);
	}

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void JetpackFliesOnlyOnceTheGameIsCompleted(bool completed)
	{
		Fresh.Game();
		// The completion preference is set before Host.Start loads the scene.
		PlayerPrefs.SetInt("GameHasBeenCompleted", completed ? 1 : 0);
		Host.Start("Act1_Puzzle1");
		PlayerController p2 = Lv.P(2);
		Input.SetKey(KeyCode.LeftArrow, true);
		Host.Frames(40);
		Input.SetKey(KeyCode.LeftArrow, false);
		// After 40 frames walking left, player 2 holds RightShift for 120 frames; only when the
		// game is completed does this fly, reaching y above 6 with the JetPack object active.
		Input.SetKey(KeyCode.RightShift, true);
		Host.Frames(120);
		Assert.Equal(completed, p2.myState == PlayerController.PlayerState.JetPack);
		Assert.Equal(completed, p2.transform.position.y > 6);
		Assert.Equal(completed, Build.Find("Player2ControllerObject/PlayerObject/Player/Armature/hips/spine/JetPack").activeSelf);
		Assert.Empty(Engine.errors);
	}

	[Fact]
	public void KnockedOutPlayerStopsAndTheCameraCountsIt()
	{
		Fresh.Start("Act1_Puzzle1");
		PlayerCamera cam = Lv.Cam();
		// The trigger spans 1.5 to 2.5, in player 1's path, which reaches 2.3 to 2.6 in 30 frames.
		Lv.Hazard(2, 1);
		Input.SetKey(KeyCode.D, true);
		Host.Frames(30);
		float x = Lv.P(1).transform.position.x;
		Host.Frames(10);
		Assert.Equal(PlayerController.PlayerState.KO, Lv.P(1).myState);
		// Once knocked out, player 1 stays in place although D is still held.
		Assert.Equal(x, Lv.P(1).transform.position.x, 3);
		Assert.True(Lv.Anim(1)["KO"].enabled);
		Assert.True(cam.P1KO && !cam.P2KO && !cam.bothKO);

		// This trigger, from -2 to -1, knocks out the still player 2 within two frames, and then
		// the camera flags both.
		Lv.Hazard(-1.5f, 1);
		Host.Frames(2);
		Assert.True(cam.P2KO && cam.bothKO);
		Assert.Empty(Engine.errors);
	}
}
