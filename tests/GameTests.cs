/*
 * Builds the game scene and checks the chase camera, the steering wheel and each kind of level
 * goal through the saved unlock keys, the achievement flags and General's levelComplete and
 * gameOver. Goals are reached by setting player stats directly and stepping one 0.05 s frame.
 */
using System;
using System.Reflection;
using UnityEngine;
using Xunit;

public class GameTests : SceneTest {
	[Fact]
	public void ChaseCameraEasesBehindAndAboveThePlayerAndLooksAtIt () {
		Scenes.Game();
		Scenes.player.transform.position = new Vector3(0, 1, 50);
		Scenes.player.transform.eulerAngles = new Vector3(0, 30, 0);
		// Starting from z 50 at height 1, the camera is expected to settle at (0, 6, 40), which
		// gives a pitch of about 26.57 degrees.
		Program.Run(10, 0.1f);
		Transform camera = Scenes.chaseCamera.transform;
		Assert.Same(Scenes.player.transform, Scenes.chaseCamera.target);
		Assert.Equal(0, camera.position.x, 2);
		Assert.Equal(6, camera.position.y, 2);
		Assert.Equal(40, camera.position.z, 2);
		// Looks down at the car, 5 up and 10 behind.
		Assert.Equal(Math.Atan2(5, 10) * 180 / Math.PI, camera.eulerAngles.x, 2);
		Assert.Equal(0, camera.eulerAngles.y, 2);
	}

	[Fact]
	public void SteeringWheelCopiesTheRotationOfItsWheel () {
		Scenes.Game();
		Scenes.steeringWheel.wheel.transform.eulerAngles = new Vector3(10, 20, 30);
		Host.Frame(0.05f);
		Vector3 angles = Scenes.steeringWheel.transform.eulerAngles;
		Assert.Equal(new[] { 10f, 20, 30 }, new[] { angles.x, angles.y, angles.z }, new Near());
	}

	/// <summary>
	/// Tolerance is 0.01 degrees; every hash is 0, so equality is decided only through Equals.
	/// </summary>
	class Near : System.Collections.Generic.IEqualityComparer<float> {
		public bool Equals (float a, float b) { return Math.Abs(a - b) < 0.01; }
		public int GetHashCode (float f) { return 0; }
	}

	/// <summary>
	/// Chooses the level before the game scene loads, then steps one frame.
	/// </summary>
	static void Play (int level) {
		LevelManager.levelNumber = level;
		Application.LoadLevel(2);
		Scenes.Game();
		Host.Frame(0.05f);
	}

	[Fact]
	public void LevelShowsItsTargetAfterTheIntroAndCompletesAtTheGoal () {
		Play(1);
		Assert.True(Scenes.level.targetLabel2.enabled);
		Assert.False(Scenes.level.targetLabel.enabled);
		// The intro label gives way to the target after 3 s.
		Program.Run(3.1f);
		Assert.False(Scenes.level.targetLabel2.enabled);
		Assert.True(Scenes.level.targetLabel.enabled);
		Assert.Equal("TARGET : Run for 5.00 KMs", Scenes.level.targetLabel.text);
		Scenes.player.distance = 5;
		Host.Frame(0.05f);
		Assert.True(General.levelComplete);
		Assert.Equal(1, PlayerPrefs.GetInt("DISTANCELV2"));
		Assert.True(LeaderboardManager.ach1);
	}

	[Theory]
	[InlineData(11, "speed", 80, "SPEEDLV2", 31)]
	[InlineData(20, "speed", 200, "LEVEL17", 40)]
	[InlineData(21, "score", 1000, "SCORELV2", 21)]
	[InlineData(31, "nearMisses", 5, "OVERTAKELV2", 11)]
	public void EachKindOfGoalSavesItsUnlockKey (int level, string stat, int goal, string key, int achievement) {
		Play(level);
		FieldInfo field = typeof(HR_PlayerHandler).GetField(stat);
		field.SetValue(Scenes.player, Convert.ChangeType(goal - 1, field.FieldType));
		Host.Frame(0.05f);
		Assert.False(General.levelComplete);
		Assert.False(PlayerPrefs.HasKey(key));
		field.SetValue(Scenes.player, Convert.ChangeType(goal, field.FieldType));
		Host.Frame(0.05f);
		Assert.True(General.levelComplete);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Assert.Equal(true, typeof(LeaderboardManager).GetField("ach" + achievement).GetValue(null));
	}

	[Fact]
	public void TimedCloseCallLevelIsOverOnceItsDistanceIsPassed () {
		// Passing the distance with 9 near misses ends in game over rather than completion.
		Play(38);
		Scenes.player.nearMisses = 9;
		Scenes.player.distance = 5;
		Host.Frame(0.05f);
		Assert.True(General.gameOver);
		Assert.False(General.levelComplete);
	}

	[Fact]
	public void FinalLevelSavesNoKey () {
		// Level 10 completes at distance 500 but has no next level to unlock.
		Play(10);
		Scenes.player.distance = 500;
		Host.Frame(0.05f);
		Assert.True(General.levelComplete);
		Assert.True(LeaderboardManager.ach10);
		Assert.False(PlayerPrefs.HasKey("DISTANCELV11"));
	}
}
