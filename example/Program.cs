// The host: plays the Unity player's part for the game's scripts. It builds each scene's objects
// with the fields that the scene would set, runs frames, gives the player's input and prints what
// the scripts did.
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Builds each scene's objects and keeps their components in static fields so that Main can drive
/// and read them. A GameObject joins the scene list when it is constructed, but Awake and Start
/// wait for the next Host.Frame. Every field set here is therefore in place before the scripts
/// start.
/// </summary>
public static class Scenes {
	// Scene 0, the main menu.
	public static Camera menuCamera;
	public static MenuScript menu;
	public static MainMenuCarScript[] cars;
	public static UpgradesDisplay upgrades;
	public static MainScreenCar showcase;
	public static SpinningWheel prizeWheel;
	public static ShareButtonScript share;
	// Scene 1, the loading screen.
	public static LoadingScript loading;
	// Scene 2, the game.
	public static HR_PlayerHandler player;
	public static LevelManager level;
	public static SmoothFollowCSharp chaseCamera;
	public static WheelScript steeringWheel;

	public static void Menu () {
		menuCamera = Add<Camera>("Menu Camera");
		menuCamera.fieldOfView = 25;
		menuCamera.gameObject.AddComponent<MainMenuCameraControl>();
		menu = Add<MenuScript>("Menu");
		SwipeDetector swipe = menu.gameObject.AddComponent<SwipeDetector>();
		// The swipe that Main makes runs from x 100 to x 400. That 300 pixel move passes this 100
		// pixel minimum.
		swipe.minSwipeDistX = swipe.minSwipeDistY = 100;
		cars = new MainMenuCarScript[3];
		menu.cars = new GameObject[cars.Length];
		for(int i = 0; i < cars.Length; i++){
			cars[i] = Add<MainMenuCarScript>("Car " + i);
			cars[i].carIndex = i;
			// Cars 0, 1 and 2 get 120, 140 and 160.
			cars[i].mintUpgradeSpeed = 120 + 20 * i;
			cars[i].minUpgradeHandling = 2;
			cars[i].minUpgradeBrake = 3;
			// menu.cars holds the same objects in the same order, so index i of
			// MenuScript.carcounter picks car i.
			menu.cars[i] = cars[i].gameObject;
		}
		upgrades = Wire(Add<UpgradesDisplay>("Upgrades"));
		showcase = Add<MainScreenCar>("Showcase Car");
		showcase.FL = new GameObject("FL").transform;
		showcase.FR = new GameObject("FR").transform;
		showcase.RL = new GameObject("RL").transform;
		showcase.RR = new GameObject("RR").transform;

		// Wire fills freeGiftPanel here, and the gift panel's tween below needs that filled
		// widget.
		prizeWheel = Wire(Add<SpinningWheel>("Prize Wheel"));
		prizeWheel.spinWheelPanel = Add<UIPanel>("Spin Wheel Panel");
		prizeWheel.spinWheelPanel.alpha = 0;
		// Any tween that is enabled when the scene starts plays forward on the first frame.
		// Disabling this one keeps the wheel panel at alpha 0 until a script plays it.
		prizeWheel.spinWheelPanel.gameObject.AddComponent<TweenAlpha>().enabled = false;
		// The free gift panel slides in when the menu opens.
		prizeWheel.freeGiftPanel.gameObject.AddComponent<TweenPosition>().from = new Vector3(0, -200, 0);
		prizeWheel.videoButton = Add<BoxCollider>("Video Button").gameObject;
		prizeWheel.staticButton = Add<BoxCollider>("Static Button").gameObject;
		// Main reads this collider's enabled flag to tell whether the gift button can be clicked.
		prizeWheel.freeGiftButton = Add<BoxCollider>("Free Gift Button").gameObject;
		prizeWheel.spinButton = new GameObject("Spin Button");
		prizeWheel.claimRewardButton = new GameObject("Claim Reward Button");
		// Main steps frames until this object is active again, which marks the end of a spin.
		prizeWheel.claimRewardButton.SetActive(false);
		// pivotPoint and wheel are one object. Its WheelJoint2D turns it about z by motorSpeed
		// degrees a second, and that z angle is the one Main prints.
		prizeWheel.pivotPoint = prizeWheel.wheel = Add<WheelJoint2D>("Wheel").gameObject;
		// Game builds a new share button and overwrites this field, because LoadLevel clears the
		// scene.
		share = Share();
	}

	public static void Loading () {
		loading = Add<LoadingScript>("Loading");
		loading.fillbar = Add<UISprite>("Fill Bar");
		// The bar starts empty. UISprite keeps fillAmount within 0 to 1.
		loading.fillbar.fillAmount = 0;
	}

	public static void Game () {
		player = Add<HR_PlayerHandler>("Player Car");
		// The tag lets GameObject.FindGameObjectWithTag("Player") find this car.
		player.gameObject.tag = "Player";
		level = Wire(Add<LevelManager>("Level Manager"));
		chaseCamera = Add<SmoothFollowCSharp>("Main Camera");
		steeringWheel = Add<WheelScript>("Steering Wheel");
		// In the driving loop, Main turns this object 0.5 degrees about y each frame. The printout
		// then compares the steering wheel's y angle with it.
		steeringWheel.wheel = new GameObject("Front Wheel");
		share = Share();
	}

	static ShareButtonScript Share () {
		ShareButtonScript script = Add<ShareButtonScript>("Share Button");
		// The button is the script's own object, so hiding sharebutton shows up in
		// share.gameObject.activeSelf.
		script.sharebutton = script.gameObject;
		script.message = "Racing on the highway!";
		return script;
	}

	static T Add<T> (string name) where T : Component, new() {
		// The GameObject constructor adds a Transform and registers the object in the scene. T
		// becomes the second component. Duplicate names are allowed.
		return new GameObject(name).AddComponent<T>();
	}

	// Gives each label, sprite and text field a widget of its own, as the scene does.
	static T Wire<T> (T script) where T : Component {
		// The fields come from typeof(T), the type inferred from the argument. GetFields() lists
		// only public fields. Fields of any other type, arrays of labels among them, stay unset.
		// Each widget's object is named after its field.
		foreach(FieldInfo field in typeof(T).GetFields()){
			if(field.FieldType == typeof(UILabel)){
				field.SetValue(script, Add<UILabel>(field.Name));
			}else if(field.FieldType == typeof(UISprite)){
				field.SetValue(script, Add<UISprite>(field.Name));
			}else if(field.FieldType == typeof(Text)){
				field.SetValue(script, Add<Text>(field.Name));
			}
		}
		return script;
	}
}

public static class Program {
	public static Touch Finger (float x, float y, TouchPhase phase, float dx = 0) {
		// dx moves the finger only along x; the y delta is always 0.
		return new Touch { position = new Vector2(x, y), deltaPosition = new Vector2(dx, 0), phase = phase };
	}

	public static void Run (float seconds, float deltaTime = 0.05f) {
		// This runs about seconds / deltaTime frames, so 1 second at 0.05 gives about 20. Float
		// rounding in t can add one more frame.
		for(float t = 0; t < seconds; t += deltaTime){
			Host.Frame(deltaTime);
		}
	}

	static void Say (string text) {
		Console.WriteLine("> " + text);
	}

	public static void Main () {
		// CreateDirectory also succeeds when the folder already exists, so the saved-data folder
		// is reused between runs.
		Application.persistentDataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "racing-example")).FullName;
		Say("Scene 0, the main menu; car 1 has a saved speed upgrade, car 1 is on engine level 3");
		// These prefs are set before the menu is built, so they are already in place when the car
		// scripts start on the first frame.
		PlayerPrefs.SetFloat("CAR1SPEED", 175);
		PlayerPrefs.SetInt("CAR1SPEEDLEVEL", 3);
		Scenes.Menu();
		// This first frame runs Awake and then Start on everything that Menu built.
		Host.Frame(0.05f);
		foreach(MainMenuCarScript car in Scenes.cars){
			Say(car.gameObject.name + ": speed " + car.currentUpgradeSpeed + ", handling " + car.currentUpgradeHandling + ", brakes " + car.currentUpgradeBrake);
		}
		Say("first run: CLICKABLE " + PlayerPrefs.GetInt("CLICKABLE"));

		// Host.Frame clears the touches after each frame, so each finger lasts one frame. Here the
		// two fingers at x 200 and x 400 move 20 pixels apart each, for a 40 pixel pinch out.
		Host.Frame(0.05f, Finger(200, 300, TouchPhase.Moved, -20), Finger(400, 300, TouchPhase.Moved, 20));
		Say("pinch out: field of view " + Scenes.menuCamera.fieldOfView);
		Host.Frame(0.05f, Finger(100, 300, TouchPhase.Began));
		Host.Frame(0.05f, Finger(400, 320, TouchPhase.Ended));
		// This frame has no touch, so results made at the end of the swipe show up before the
		// printout.
		Host.Frame(0.05f);
		Say("swipe right: car " + MenuScript.carcounter + " selected, shown: " + Scenes.cars[0].gameObject.activeSelf + " " + Scenes.cars[1].gameObject.activeSelf + " " + Scenes.cars[2].gameObject.activeSelf);
		Say("engine row: level 2 sprite " + Scenes.upgrades.engineLV2SP.enabled + ", level 3 sprite " + Scenes.upgrades.engineLV3SP.enabled + ", level 4 label " + Scenes.upgrades.engineLV4PL.enabled);
		Run(1);
		Say("showcase car at " + Scenes.showcase.transform.position + ", front wheel turned " + Scenes.showcase.FL.localEulerAngles.x.ToString("0") + " degrees");

		SpinningWheel wheel = Scenes.prizeWheel;
		wheel.FreeGiftButton();
		Run(1);
		Say("free gift: wheel panel alpha " + wheel.spinWheelPanel.alpha + ", gift panel at " + wheel.freeGiftPanel.transform.position);
		wheel.SpinButton();
		// No frame limit applies; the loop ends only when the wheel's script activates
		// claimRewardButton.
		while(!wheel.claimRewardButton.activeSelf){
			Host.Frame(0.05f);
		}
		Say("wheel stopped at " + wheel.wheel.transform.localEulerAngles.z.ToString("0") + " degrees: " + wheel.rewardLabel.text);
		wheel.ClaimReward();
		Run(1);
		Say("claimed: Currency " + PlayerPrefs.GetInt("Currency") + ", next gift in " + wheel.timerLabel.text + ", gift button " + wheel.freeGiftButton.GetComponent<BoxCollider>().enabled);

		wheel.ViewStaticAD();
		Host.Frame(0.05f);
		Say("static ad: Currency " + PlayerPrefs.GetInt("Currency") + ", next in " + wheel.StaticTimerLabel.text);
		wheel.ViewVideoAd();
		Host.Frame(0.05f);
		Say("video ad: Currency " + PlayerPrefs.GetInt("Currency") + ", next in " + wheel.VideoTimerLabel.text);
		// Backdating VIDEOTIME five minutes makes the next frame see that time as already passed.
		// InvariantCulture fixes the date format whatever the machine's culture.
		PlayerPrefs.SetString("VIDEOTIME", Convert.ToString(DateTime.Now.AddMinutes(-5), CultureInfo.InvariantCulture));
		Host.Frame(0.05f);
		Say("five minutes later: " + wheel.VideoTimerLabel.text);
		wheel.ViewVideoAd();
		Host.Frame(0.05f);
		Say("video ad: Currency " + PlayerPrefs.GetInt("Currency"));

		Scenes.share.ButtonShare();
		Host.Frame(0.05f);
		Say("shared from the menu: CAR2 " + PlayerPrefs.GetInt("CAR2") + ", ENV5 " + PlayerPrefs.GetInt("ENV5"));

		Say("Play: speed level 2 (reach 80 km/h), through the loading screen to scene 2");
		LevelManager.levelNumber = 11;
		LoadingScript.leveltoload = 2;
		// Host.Frame multiplies deltaTime by timeScale, so each frame gives Time.deltaTime 0 until
		// a script raises the scale. For that reason the loop below counts frames, not seconds.
		Time.timeScale = 0;
		// LoadLevel calls OnDestroy on the menu's awoken behaviours, clears the scene and sets
		// loadedLevel to 1.
		Application.LoadLevel(1);
		Scenes.Loading();
		int frames = 0;
		// loadedLevel leaves 1 only when a script calls Application.LoadLevel, which also clears
		// the loading screen. Scenes.Game then builds scene 2.
		for(; Application.loadedLevel == 1; frames++){
			Host.Frame(0.05f);
		}
		Say("loading bar filled in " + frames + " frames, time scale " + Time.timeScale);

		Scenes.Game();
		Host.Frame(0.05f);
		Say("intro label: " + Scenes.level.targetLabel2.enabled + ", target label: " + Scenes.level.targetLabel.enabled);
		Run(3);
		Say("after 3 seconds, target label: " + Scenes.level.targetLabel.enabled + " \"" + Scenes.level.targetLabel.text + "\"");
		HR_PlayerHandler player = Scenes.player;
		// No frame limit applies; the loop ends only when General.levelComplete is raised.
		while(!General.levelComplete){
			// Speed rises 2 km/h a frame, so 80 km/h is reached after 40 frames, or 2 seconds.
			player.speed += 2;
			// km/h times hours: 0.05 s is 0.05/3600 h. At 80 km/h this adds about 0.0011 km.
			player.distance += player.speed / 3600 * 0.05f;
			player.score += player.speed / 10;
			// Dividing by 3.6 turns km/h into m/s. At 80 km/h the car moves 22.2 m/s × 0.05 s ≈
			// 1.11 m along its own forward axis.
			player.transform.Translate(Vector3.forward * (player.speed / 3.6f * 0.05f));
			Scenes.steeringWheel.wheel.transform.Rotate(0, 0.5f, 0);
			Host.Frame(0.05f);
		}
		Say("goal reached at " + player.speed + " km/h: SPEEDLV2 " + PlayerPrefs.GetInt("SPEEDLV2") + ", achievement 31 " + LeaderboardManager.ach31);
		Say("chase camera at " + Scenes.chaseCamera.transform.position + " behind the car at " + player.transform.position);
		Say("steering wheel turned " + Scenes.steeringWheel.transform.eulerAngles.y.ToString("0.0") + " degrees, as the front wheel");

		// The result screen, not in this repository, keeps the run's score as TEMPSCORE.
		PlayerPrefs.SetInt("TEMPSCORE", (int)player.score);
		Scenes.share.ButtonShare();
		Host.Frame(0.05f);
		Say("shared the run: Currency " + PlayerPrefs.GetInt("Currency") + ", share button shown " + Scenes.share.gameObject.activeSelf + ", SHARE " + PlayerPrefs.GetInt("SHARE"));
	}
}
