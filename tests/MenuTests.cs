/*
 * Builds the menu scene and checks pinch zoom, saved car upgrades, the showcase car, swipe
 * selection and the upgrade rows, mostly by seeding preferences and then stepping frames with
 * scripted touches.
 */
using UnityEngine;
using Xunit;

public class MenuTests : SceneTest {
	[Fact]
	public void PinchChangesTheFieldOfViewWithin15To30 () {
		Scenes.Menu();
		// Two touches with opposite deltas of 20 give a field of view of 21; the large reverse
		// pinch is held at the 30 bound.
		Host.Frame(0.05f, Program.Finger(200, 300, TouchPhase.Moved, -20), Program.Finger(400, 300, TouchPhase.Moved, 20));
		Assert.Equal(21, Scenes.menuCamera.fieldOfView, 3);
		Host.Frame(0.05f, Program.Finger(200, 300, TouchPhase.Moved, 500), Program.Finger(400, 300, TouchPhase.Moved, -500));
		Assert.Equal(30, Scenes.menuCamera.fieldOfView);
	}

	[Fact]
	public void CarLoadsItsSavedUpgradesOrItsMinimums () {
		// Car 1 has only speed and brakes saved, so handling falls back to 2; car 0 has nothing
		// saved and gets speed 120.
		PlayerPrefs.SetFloat("CAR1SPEED", 175);
		PlayerPrefs.SetFloat("CAR1BRAKES", 6);
		Scenes.Menu();
		Host.Frame(0.05f);
		MainMenuCarScript car = Scenes.cars[1];
		Assert.Equal(new[] { 175f, 2, 6 }, new[] { car.currentUpgradeSpeed, car.currentUpgradeHandling, car.currentUpgradeBrake });
		Assert.Equal(120, Scenes.cars[0].currentUpgradeSpeed);
	}

	[Fact]
	public void ShowcaseCarTurnsItsWheelsAndDrivesForward () {
		Scenes.Menu();
		Host.Frame(0.5f);
		Host.Frame(0.5f);
		// Two half-second frames take the showcase to z 10 and turn RR to 4 degrees.
		Assert.Equal(10, Scenes.showcase.transform.position.z, 3);
		Assert.Equal(4, Scenes.showcase.RR.localEulerAngles.x, 3);
	}

	[Fact]
	public void SwipesStepThroughTheCars () {
		Scenes.Menu();
		Host.Frame(0.05f);
		// A 300-pixel swipe right steps to car 1; a 50-pixel one is ignored; two swipes left stop
		// at car 0 rather than going below it.
		Swipe(100, 400);
		Assert.Equal(1, MenuScript.carcounter);
		Assert.True(Scenes.cars[1].gameObject.activeSelf);
		Assert.False(Scenes.cars[0].gameObject.activeSelf);
		Swipe(400, 350);
		Assert.Equal(1, MenuScript.carcounter);
		Swipe(400, 100);
		Swipe(400, 100);
		Assert.Equal(0, MenuScript.carcounter);
		Assert.True(Scenes.cars[0].gameObject.activeSelf);
	}

	static void Swipe (float fromX, float toX) {
		Host.Frame(0.05f, Program.Finger(fromX, 300, TouchPhase.Began));
		Host.Frame(0.05f, Program.Finger(toX, 300, TouchPhase.Ended));
	}

	[Fact]
	public void UpgradeRowsShowTheSelectedCarsLevels () {
		foreach(string row in new[] { "SPEED", "HANDLING", "BRAKE" }){
			PlayerPrefs.SetInt("CAR1" + row + "LEVEL", 5);
		}
		PlayerPrefs.SetInt("CAR2SPEEDLEVEL", 3);
		PlayerPrefs.SetInt("CAR2HANDLINGLEVEL", 2);
		PlayerPrefs.SetInt("CAR2BRAKELEVEL", 4);
		// Car 1 is shown first with every row at 5, so switching to car 2 checks that sprites are
		// turned back: each row shows SP up to the car's level and PL above it, so speed 3 gives
		// SP on LV2 and LV3 and PL on LV4 and LV5.
		MenuScript.carcounter = 1;
		Scenes.Menu();
		Host.Frame(0.05f);
		MenuScript.carcounter = 2;
		Host.Frame(0.05f);
		UpgradesDisplay rows = Scenes.upgrades;
		Assert.True(rows.engineLV2SP.enabled && rows.engineLV3SP.enabled && !rows.engineLV2PL.enabled && !rows.engineLV3PL.enabled);
		Assert.True(rows.engineLV4PL.enabled && rows.engineLV5PL.enabled && !rows.engineLV4SP.enabled && !rows.engineLV5SP.enabled);
		Assert.True(rows.suspensionLV2SP.enabled && !rows.suspensionLV2PL.enabled);
		Assert.True(rows.suspensionLV3PL.enabled && !rows.suspensionLV3SP.enabled && !rows.suspensionLV5SP.enabled);
		Assert.True(rows.brakesLV4SP.enabled && !rows.brakesLV4PL.enabled);
		Assert.True(rows.brakesLV5PL.enabled && !rows.brakesLV5SP.enabled);
	}

	[Fact]
	public void LevelOneTurnsEveryLevelBackToItsLabel () {
		PlayerPrefs.SetInt("CAR0SPEEDLEVEL", 4);
		Scenes.Menu();
		Host.Frame(0.05f);
		// Dropping from level 4 back to 1 must return every engine level to PL.
		PlayerPrefs.SetInt("CAR0SPEEDLEVEL", 1);
		Host.Frame(0.05f);
		UpgradesDisplay rows = Scenes.upgrades;
		Assert.True(rows.engineLV2PL.enabled && rows.engineLV4PL.enabled && rows.engineLV5PL.enabled);
		Assert.False(rows.engineLV2SP.enabled || rows.engineLV4SP.enabled || rows.engineLV5SP.enabled);
	}
}
