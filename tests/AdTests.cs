/*
 * Checks the loading screen's ads and the menu prize wheel's spins, cooldowns and ad payouts
 * through the log, the saved preferences and the labels. Tests build a scene, step 0.05 s frames
 * and call the wheel's handlers directly, so a handler runs even while its button's collider is
 * off. Cooldowns are set by writing invariant-culture timestamps to the keys the wheel reads.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

public class AdTests : SceneTest {
	/// <summary>
	/// Pauses time and steps at most 300 frames, 15 s of game time, until the loaded level leaves
	/// 1, so a stuck loading screen fails the assertions instead of hanging the test.
	/// </summary>
	void Load () {
		LoadingScript.leveltoload = 2;
		Time.timeScale = 0;
		Application.LoadLevel(1);
		Scenes.Loading();
		for(int frames = 0; Application.loadedLevel == 1 && frames < 300; frames++){
			Host.Frame(0.05f);
		}
	}

	[Fact]
	public void LoadingScreenShowsAdsWhileTheBarFillsThenLoadsTheLevel () {
		Load();
		Assert.Equal(1, Time.timeScale);
		Assert.Contains("StartApp: no ad to show", log.ToString());
		Assert.Contains("AdMob: native banner Loading", log.ToString());
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void LoadingScreenShowsTheReadyInterstitialInsteadOfStartApp () {
		// With an interstitial ready before loading, the other network must not be touched at all.
		admob.Admob.Instance().loadInterstitial();
		Load();
		Assert.Contains("AdMob: interstitial shown", log.ToString());
		Assert.DoesNotContain("StartApp", log.ToString());
	}

	[Fact]
	public void LoadingScreenShowsNoAdOnceAdsAreUnlocked () {
		PlayerPrefs.SetInt("ADSUNLOCK", 1);
		Load();
		// The pattern also matches "no ad to show", so even a failed attempt to show an ad fails
		// the test.
		Assert.DoesNotMatch("shown|show|banner Loading", log.ToString());
		Assert.Equal(2, Application.loadedLevel);
	}

	SpinningWheel Wheel () {
		Scenes.Menu();
		Host.Frame(0.05f);
		return Scenes.prizeWheel;
	}

	static bool Enabled (GameObject button) {
		return button.GetComponent<BoxCollider>().enabled;
	}

	[Fact]
	public void PrizeWheelSpinsStopsAndPaysItsSectorsRewardOnceEvery12Hours () {
		SpinningWheel wheel = Wheel();
		Assert.Equal(1, PlayerPrefs.GetInt("CLICKABLE"));
		wheel.FreeGiftButton();
		Program.Run(1.1f);
		Assert.Equal(1, wheel.spinWheelPanel.alpha);
		wheel.SpinButton();
		Assert.False(wheel.spinButton.activeSelf);
		Program.Run(3);
		Assert.True(wheel.stopSpin);
		// Waits up to 1000 frames, 50 s of game time, for the wheel to come to rest and offer the
		// claim.
		for(int frames = 0; !wheel.claimRewardButton.activeSelf && frames < 1000; frames++){
			Host.Frame(0.05f);
		}
		Assert.Equal(0, wheel.pivotPoint.GetComponent<WheelJoint2D>().motor.motorSpeed);
		// The claim time is read back the same way after the device's culture changes.
		CultureInfo.CurrentCulture = new CultureInfo("en-US");
		wheel.ClaimReward();
		CultureInfo.CurrentCulture = new CultureInfo("de-DE");
		Host.Frame(0.05f);
		int reward = PlayerPrefs.GetInt("Currency");
		// An empty sector pays 0, so either label passes as long as it matches the saved currency.
		Assert.Equal(reward == 0 ? "NO REWARD" : "Earned $ " + reward, wheel.rewardLabel.text);
		Assert.Equal(0, PlayerPrefs.GetInt("CLICKABLE"));
		Assert.False(Enabled(wheel.freeGiftButton));
		// Twelve hours less the first second of the cooldown.
		Assert.Equal("11 : 59 : 59", wheel.timerLabel.text);
	}

	[Theory]
	[InlineData(60, "Earned $ 80")]
	[InlineData(150, "NO REWARD")]
	public void EachSectorOfTheWheelHasItsPrize (float angle, string label) {
		SpinningWheel wheel = Wheel();
		// Sets the wheel's resting angle and raises giveinaam so the next frame pays out that
		// sector: 60 degrees gives $80, 150 gives nothing.
		wheel.wheel.transform.localEulerAngles = new Vector3(0, 0, angle);
		wheel.giveinaam = true;
		Host.Frame(0.05f);
		Assert.Equal(label, wheel.rewardLabel.text);
		Assert.True(wheel.claimRewardButton.activeSelf);
	}

	[Fact]
	public void EachCooldownCountsDownThenEnablesItsButton () {
		SpinningWheel wheel = Wheel();
		GameObject[] buttons = { wheel.freeGiftButton, wheel.staticButton, wheel.videoButton };
		foreach(string key in new[] { "HELLO", "STATICTIME", "VIDEOTIME" }){
			PlayerPrefs.SetString(key, Convert.ToString(DateTime.Now.AddMinutes(-1), CultureInfo.InvariantCulture));
		}
		foreach(GameObject button in buttons){
			button.GetComponent<BoxCollider>().enabled = false;
		}
		Host.Frame(0.05f);
		// One minute into cooldowns of 12 h, 2 min and 5 min; minutes are unpadded, and each label
		// reads a second under the exact remainder, so 11 : 59 : 00 shows as 11 : 58 : 59.
		Assert.Equal(new[] { "11 : 58 : 59", "00 : 0 : 59", "00 : 3 : 59" }, new[] { wheel.timerLabel.text, wheel.StaticTimerLabel.text, wheel.VideoTimerLabel.text });
		Assert.DoesNotContain(buttons, Enabled);
		PlayerPrefs.SetString("HELLO", Convert.ToString(DateTime.Now.AddHours(-12), CultureInfo.InvariantCulture));
		PlayerPrefs.SetString("STATICTIME", Convert.ToString(DateTime.Now.AddMinutes(-2), CultureInfo.InvariantCulture));
		PlayerPrefs.SetString("VIDEOTIME", Convert.ToString(DateTime.Now.AddMinutes(-5), CultureInfo.InvariantCulture));
		Host.Frame(0.05f);
		Assert.All(buttons, button => Assert.True(Enabled(button)));
		Assert.Equal("WATCH STATIC AD TO GET INSTANT CASH REWARD OF $50", wheel.StaticTimerLabel.text);
	}

	[Fact]
	public void StaticAdPaysFiftyThroughStartAppOrAdmob () {
		SpinningWheel wheel = Wheel();
		// With no interstitial ready, the payout still comes through the other network's failed
		// attempt.
		wheel.ViewStaticAD();
		Assert.Equal(50, PlayerPrefs.GetInt("Currency"));
		Assert.Contains("StartApp: no ad to show", log.ToString());
		Assert.False(Enabled(wheel.staticButton));
		Host.Frame(0.05f);
		Assert.Equal("00 : 1 : 59", wheel.StaticTimerLabel.text);
		admob.Admob.Instance().loadInterstitial();
		wheel.ViewStaticAD();
		Assert.Equal(100, PlayerPrefs.GetInt("Currency"));
		Assert.Contains("AdMob: interstitial shown", log.ToString());
	}

	[Fact]
	public void VideoAdPaysFiveHundredOncePerPressThroughAdmobThenHeyzap () {
		SpinningWheel wheel = Wheel();
		wheel.ViewVideoAd();
		Assert.Equal(500, PlayerPrefs.GetInt("Currency"));
		Assert.False(Enabled(wheel.videoButton));
		Host.Frame(0.05f);
		Assert.Equal("00 : 4 : 59", wheel.VideoTimerLabel.text);
		// Each call pays 500 and the two networks take turns: calls one and three are rewarded
		// video, calls two and four incentivized, giving 500, 1000, 1500 and 2000.
		wheel.ViewVideoAd();
		Assert.Equal(1000, PlayerPrefs.GetInt("Currency"));
		Assert.Contains("Heyzap: incentivized ad shown", log.ToString());
		wheel.ViewVideoAd();
		Assert.Equal(1500, PlayerPrefs.GetInt("Currency"));
		Assert.Equal(2, Regex.Matches(log.ToString(), "AdMob: rewarded video shown").Count);
		wheel.ViewVideoAd();
		Assert.Equal(2000, PlayerPrefs.GetInt("Currency"));
		Assert.Equal(2, Regex.Matches(log.ToString(), "Heyzap: incentivized ad shown").Count);
	}

	[Fact]
	public void VideoAdPaysOnceAfterTheMenuIsLoadedAgain () {
		Wheel();
		Application.LoadLevel(0);
		// After the menu is built a second time, one view must pay once, 500, not once per menu
		// built.
		Wheel().ViewVideoAd();
		Assert.Equal(500, PlayerPrefs.GetInt("Currency"));
	}

	[Fact]
	public void VideoAdFallsBackToUnityAdsWhenNoOtherIsReady () {
		Scenes.Menu();
		// No other ad is ready here, so the fallback is expected to show; it still pays 500 and
		// starts the video cooldown.
		Scenes.prizeWheel.ViewVideoAd();
		Assert.Contains("Unity Ads: rewardedVideoZone shown", log.ToString());
		Assert.Equal(500, PlayerPrefs.GetInt("Currency"));
		Assert.True(PlayerPrefs.HasKey("VIDEOTIME"));
	}
}
