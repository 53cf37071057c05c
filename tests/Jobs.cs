/*
 * Checks each job of the game's scripts by building a scene's objects with Example's helpers,
 * running frames with Engine.Run and calling button handlers directly, then asserting on which
 * objects are active, on PlayerPrefs, Time and AudioListener values, and on the lines the stubs
 * print. Each test opens with Application.LoadLevel, which clears every object, and then builds
 * only what its job needs. Because the engine, the prefs and the clock are static, the constructor
 * resets them before each test.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;
using static Example;

// The engine's state is shared, so the tests run one at a time.
[assembly: CollectionBehavior (DisableTestParallelization = true)]

/// <summary>One test for each job of ../shared/JOBS.md, numbered as there, then the rules they rest on.</summary>
public class Jobs {

	/// <summary>
	/// xUnit makes a new instance for each test, so this runs before every one and undoes what an
	/// earlier test changed: saved prefs, time scale, volume and GameStat's ad turn counter.
	/// </summary>
	public Jobs () {
		PlayerPrefs.DeleteAll ();
		Time.timeScale = 1;
		AudioListener.volume = 1;
		GameStat.adsCounter = 0;
	}

	static void Frame () {
		// 1/60 s times 60 rounds to exactly one frame.
		Engine.Run (1 / 60f);
	}

	/// <summary>
	/// Captures everything the action prints; the finally puts the real console back even when the
	/// action throws.
	/// </summary>
	static string Printed (Action action) {
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter ();
		Console.SetOut (printed);
		try {
			action ();
		} finally {
			Console.SetOut (console);
		}
		return printed.ToString ();
	}

	static void Hit (Component target, string tag, string name = "other") {
		// Each hit makes a fresh object with the given tag and name as the other side, and sends
		// OnCollisionEnter to every script on the target.
		target.gameObject.SendMessage ("OnCollisionEnter", new Collision (Make (name, tag)));
	}

	static float Fill (GameObject bar) {
		return bar.GetComponent<Image> ().fillAmount;
	}

	[Fact]
	public void J01_SplashOpensTheMainMenuAfterThreeSeconds () {
		Application.LoadLevel ("Splash");
		Make<Splash> ("Splash");
		// 2.9 s is 174 frames, short of 3 s; 0.2 s more makes 186, which is past it.
		Engine.Run (2.9f);
		Assert.Equal ("Splash", Application.loadedLevelName);
		Engine.Run (0.2f);
		Assert.Equal ("Main Menu", Application.loadedLevelName);
	}

	[Fact]
	public void J02_PlayLoadsVehicleSelectionWithTimeRunning () {
		Application.LoadLevel ("Main Menu");
		menuscript menu = MainMenu ();
		// Time is stopped first, so the check below shows that play sets it back to 1.
		Time.timeScale = 0;
		menu.play ();
		Assert.Equal ("vehicle selection", Application.loadedLevelName);
		Assert.Equal (1, Time.timeScale);
	}

	[Fact]
	public void J03_SettingsPanelOpensAndCloses () {
		Application.LoadLevel ("Main Menu");
		menuscript menu = MainMenu ();
		menu.setting_button ();
		Assert.True (menu.setting_panel.activeSelf);
		menu.cross_button ();
		Assert.False (menu.setting_panel.activeSelf);
	}

	[Fact]
	public void J04_SoundOffAndOn () {
		Application.LoadLevel ("Main Menu");
		menuscript menu = MainMenu ();
		menu.mute_button ();
		Assert.Equal (0, AudioListener.volume);
		menu.volume_button ();
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void J05_StorePages () {
		Application.LoadLevel ("Main Menu");
		menuscript menu = MainMenu ();
		string opened = Printed (() => { menu.More (); menu.RateUs (); });
		Assert.Contains ("OpenURL https://play.google.com/store/apps/developer?id=Sample+Studio", opened);
		Assert.Contains ("OpenURL https://play.google.com/store/apps/details?id=com.Company.ProductName", opened);
	}

	[Fact]
	public void J06_QuitFromExitAndEscape () {
		Application.LoadLevel ("Main Menu");
		menuscript menu = MainMenu ();
		// A frame with no key down quits nothing; Press makes Escape down only during the next
		// frame, so each Frame after a Press sees it.
		Assert.Equal ("", Printed (Frame));
		Assert.Contains ("Application.Quit", Printed (menu.menu_exit));
		Input.Press (KeyCode.Escape);
		Assert.Contains ("Application.Quit", Printed (Frame));
		Application.LoadLevel ("Level Selection");
		LevelSelection ();
		// One frame first, so that LevelsScript has started before the key is pressed.
		Frame ();
		Input.Press (KeyCode.Escape);
		Assert.Contains ("Application.Quit", Printed (Frame));
	}

	[Fact]
	public void J07_LevelsUpToProgressAreUnlocked () {
		PlayerPrefs.SetInt ("Levelslocked", 3);
		Application.LoadLevel ("Level Selection");
		LevelsScript levels = LevelSelection ();
		Frame ();
		for (int i = 0; i < 10; i++) {
			// With Levelslocked 3, indexes 0 to 3 (levels 1 to 4) are playable and the other six
			// show their locks; Start stays disabled until a level is chosen.
			Assert.Equal (i < 4, levels.Levels [i].GetComponent<Button> ().interactable);
			Assert.Equal (i >= 4, levels.LockedLevels [i].activeSelf);
		}
		Assert.False (levels.start_button.GetComponent<Button> ().interactable);
	}

	[Fact]
	public void J08_ChosenLevelShowsItsObjectiveAndStarts () {
		Application.LoadLevel ("Level Selection");
		LevelsScript levels = LevelSelection ();
		Frame ();
		EventSystem.current.SetSelectedGameObject (levels.Levels [2]);
		levels.get_button ();
		// The later tap wins: panel 3 hides again, panel 2 shows, and start then loads Level2 with
		// the loading panel up.
		EventSystem.current.SetSelectedGameObject (levels.Levels [1]);
		levels.get_button ();
		Assert.False (levels.objective_panel_array [2].activeSelf);
		Assert.True (levels.objective_panel_array [1].activeSelf);
		Assert.True (levels.start_button.GetComponent<Button> ().interactable);
		levels.start ();
		Assert.True (levels.loading_panel.activeSelf);
		Assert.Equal ("Level2", Application.loadedLevelName);
	}

	[Fact]
	public void J09_BackShowsAnAdAndLoadsVehicleSelection () {
		Application.LoadLevel ("Level Selection");
		LevelsScript levels = LevelSelection ();
		Frame ();
		Assert.Contains ("Advertisement.Show", Printed (levels.back));
		Assert.Equal ("vehicle selection", Application.loadedLevelName);
	}

	[Fact]
	public void J10_LevelIntroThenOk () {
		Application.LoadLevel ("Level1");
		Level ();
		// Up to 2.9 s the cut scene camera runs with the driving camera, the controls and the
		// objective hidden; by 3.1 s the objective shows.
		Engine.Run (2.9f);
		Assert.True (cutScene.cutSceneCam.activeSelf);
		Assert.False (cutScene.rccCam.activeSelf || cutScene.gas_btn.activeSelf || cutScene.level_objective.activeSelf);
		Engine.Run (0.2f);
		Assert.True (cutScene.level_objective.activeSelf);
		cutScene.ok ();
		Assert.True (cutScene.rccCam.activeSelf && cutScene.gas_btn.activeSelf && cutScene.power.activeSelf);
		Assert.False (cutScene.level_objective.activeSelf || cutScene.cutSceneCam.activeSelf || cutScene.ok_btn.activeSelf);
		// FindWithTag skips inactive objects, so null here means the Enemy-tagged police car was
		// hidden by ok in Level1.
		Assert.Null (GameObject.FindWithTag ("Enemy"));

		Application.LoadLevel ("Level8");
		Level ();
		Engine.Run (3.1f);
		cutScene.ok ();
		// In Level8, ok leaves the power bar hidden, unlike in Level1.
		Assert.False (cutScene.power.activeSelf);
	}

	[Fact]
	public void J11_ObjectiveIsTypedAndWaitsWhileTimeIsStopped () {
		Application.LoadLevel ("Level2");
		Text text = Make<Text> ("objective");
		text.gameObject.AddComponent<TextTyper> ();
		Frame ();
		// One frame types the first character.
		Assert.Equal ("I", text.text);
		Engine.Run (0.5f);
		// With timeScale 0, Time.time stands still, so no timed wait falls due and the text must
		// not change over the second.
		Time.timeScale = 0;
		string typed = text.text;
		Engine.Run (1f);
		Assert.Equal (typed, text.text);
		Time.timeScale = 1;
		Engine.Run (5f);
		Assert.Equal ("It is the safe place for your friends, bring them here to save their lives.", text.text);

		// In Main Menu the same typer types nothing.
		Application.LoadLevel ("Main Menu");
		text = Make<Text> ("objective");
		text.gameObject.AddComponent<TextTyper> ();
		Engine.Run (1f);
		Assert.Equal ("", text.text);
	}

	[Fact]
	public void J12_ArrivalIsTypedOnlyOnceTheFinishIsReached () {
		Application.LoadLevel ("Level1");
		Level ();
		Text text = Make<Text> ("arrival");
		text.gameObject.AddComponent<CompleteTyper> ().script = finish;
		// Before the finish is reached, the arrival text stays empty.
		Engine.Run (1f);
		Assert.Equal ("", text.text);
		finish.gameObject.SendMessage ("OnTriggerEnter", cars [0].GetComponent<Collider> ());
		// Turning the object off and on calls OnEnable again, now after the finish has been
		// reached.
		text.gameObject.SetActive (false);
		text.gameObject.SetActive (true);
		Engine.Run (0.5f);
		// After 0.5 s the text is a prefix of the full arrival line, already past "You have".
		Assert.StartsWith ("You have", text.text);
		Assert.StartsWith (text.text, "You have reached to your fellows, Save them from Police.");
	}

	[Fact]
	public void J13_PauseAndResume () {
		Application.LoadLevel ("Level5");
		Level ();
		GameObject policeBar = Make ("police_bar");
		Engine.Run (3.1f);
		cutScene.ok ();
		stat.pause ();
		// Pause stops time and sound, shows its panel and hides the timer, power bar, controls and
		// Level5's police bar.
		Assert.True (Time.timeScale == 0 && AudioListener.volume == 0 && stat.pause_panel.activeSelf);
		Assert.False (stat.timer.activeSelf || stat.power.activeSelf || stat.control_panel.activeSelf || policeBar.activeSelf);
		stat.resume ();
		// Resume brings back time, sound, the timer, the controls and the police bar; in Level5
		// the power bar stays hidden.
		Assert.True (Time.timeScale == 1 && AudioListener.volume == 1 && stat.timer.activeSelf && stat.control_panel.activeSelf);
		Assert.False (stat.pause_panel.activeSelf || stat.power.activeSelf);
		Assert.True (policeBar.activeSelf);

		Application.LoadLevel ("Level1");
		Level ();
		Engine.Run (3.1f);
		cutScene.ok ();
		stat.pause ();
		stat.resume ();
		// In Level1 resume shows the power bar again.
		Assert.True (stat.power.activeSelf);
	}

	[Fact]
	public void J14_FinishLineCompletesTheLevel () {
		Application.LoadLevel ("Level1");
		Level ();
		Engine.Run (3.1f);
		cutScene.ok ();
		GameObject finishCamera = finish.finishLineCamera;
		finish.gameObject.SendMessage ("OnTriggerEnter", cars [0].GetComponent<Collider> ());
		Assert.False (cutScene.rccCam.activeSelf);
		Assert.True (finishCamera.activeSelf);
		// The complete panel waits about a second (hidden at 0.9 s, shown by 1.1 s), then stops
		// time and saves Level1's result as score 500 and Levelslocked 1.
		Engine.Run (0.9f);
		Assert.False (stat.complete_panel.activeSelf);
		Engine.Run (0.2f);
		Assert.True (stat.complete_panel.activeSelf);
		Assert.False (stat.timer.activeSelf || stat.power.activeSelf || stat.control_panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
		Assert.Equal (500, PlayerPrefs.GetInt ("score"));
		Assert.Equal (1, PlayerPrefs.GetInt ("Levelslocked"));

		Application.LoadLevel ("Level3");
		Level ();
		Engine.Run (3.1f);
		finish.gameObject.SendMessage ("OnTriggerEnter", cars [0].GetComponent<Collider> ());
		// In Level3, with no ok given, the same trigger leaves the finish camera hidden.
		Assert.False (finish.finishLineCamera.activeSelf);
	}

	[Fact]
	public void J14_Bank_line3CompletesTheLevel () {
		Application.LoadLevel ("Level4");
		Stat ();
		GameObject player = Make ("car", "Player");
		Bank_line3 line = Make<Bank_line3> ("finish line");
		line.rccCamera = Make ("RCCCamera");
		line.statScript = stat;
		Frame ();
		// A collider on an object not tagged Player is ignored.
		line.gameObject.SendMessage ("OnTriggerEnter", Make<Collider> ("wall"));
		line.gameObject.SendMessage ("OnTriggerEnter", player.AddComponent<Collider> ());
		Assert.False (line.rccCamera.activeSelf);
		Engine.Run (1.1f);
		Assert.True (stat.complete_panel.activeSelf);
		// Completing Level4 saves progress 4.
		Assert.Equal (4, PlayerPrefs.GetInt ("Levelslocked"));
		// Pausing and resuming after completion must not complete the level again, so the score
		// stays at a single 500.
		stat.pause ();
		stat.resume ();
		Engine.Run (2f);
		Assert.Equal (500, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void J14_FinishCompletesOnceThroughPauseAndResume () {
		Application.LoadLevel ("Level2");
		Level ();
		Engine.Run (3.1f);
		finish.gameObject.SendMessage ("OnTriggerEnter", cars [0].GetComponent<Collider> ());
		// 2 s covers the completion delay; the score below proves it ran only once.
		Engine.Run (2f);
		stat.pause ();
		stat.resume ();
		Engine.Run (2f);
		Assert.Equal (500, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void J14_SavedProgressIsNeverLoweredNorRaisedByLevel10 () {
		PlayerPrefs.SetInt ("Levelslocked", 5);
		Application.LoadLevel ("Level2");
		// complete() runs at once: from a saved 5, completing Level2 keeps 5 rather than lowering
		// it, and Level10 keeps it too, while each adds 500 to the score, 1000 in all.
		Stat ().complete ();
		Assert.Equal (5, PlayerPrefs.GetInt ("Levelslocked"));
		Application.LoadLevel ("Level10");
		Stat ().complete ();
		Assert.Equal (5, PlayerPrefs.GetInt ("Levelslocked"));
		Assert.Equal (1000, PlayerPrefs.GetInt ("score"));
	}

	[Fact]
	public void J15_FailedShowsThePanelAndHidesTheHud () {
		Application.LoadLevel ("Level5");
		Stat ();
		GameObject policeBar = Make ("police_bar");
		// failed shows its panel and hides the timer, the power bar, the controls and Level5's
		// police bar.
		stat.failed ();
		Assert.True (stat.failed_panel.activeSelf);
		Assert.False (stat.timer.activeSelf || stat.power.activeSelf || stat.control_panel.activeSelf || policeBar.activeSelf);
	}

	[Fact]
	public void J16_RestartHomeAndNextTakeTurnsWithTheAds () {
		Application.LoadLevel ("Level1");
		Stat ().pause ();
		// The ads take turns through GameStat.adsCounter, which the constructor resets: restart
		// shows Unity Ads, pause_home AdMob, next Unity Ads again. Restart and home both set time
		// and volume back to 1.
		Assert.Equal ("Advertisement.Show\n", Printed (stat.restart));
		Assert.Equal ("Level Selection", Application.loadedLevelName);
		Assert.True (Time.timeScale == 1 && AudioListener.volume == 1);
		Application.LoadLevel ("Level1");
		Stat ().pause ();
		Assert.Equal ("AdmobAds.ShowInterstitial\n", Printed (stat.pause_home));
		Assert.Equal ("Main Menu", Application.loadedLevelName);
		Assert.True (Time.timeScale == 1 && AudioListener.volume == 1);
		Application.LoadLevel ("Level1");
		Assert.Equal ("Advertisement.Show\n", Printed (Stat ().next));
		Assert.Equal ("Level Selection", Application.loadedLevelName);
	}

	[Fact]
	public void J17_SteeringChoice () {
		Application.LoadLevel ("Level1");
		RCC_Settings.instance.useAccelerometerForSteering = true;
		// OnSteer turns on the steering wheel and turns off the accelerometer; OnButtons below
		// turns off both.
		Stat ().OnSteer ();
		Assert.True (RCC_Settings.instance.useSteeringWheelForSteering);
		Assert.False (RCC_Settings.instance.useAccelerometerForSteering);
		RCC_Settings.instance.useAccelerometerForSteering = true;
		stat.OnButtons ();
		Assert.False (RCC_Settings.instance.useSteeringWheelForSteering || RCC_Settings.instance.useAccelerometerForSteering);
	}

	[Fact]
	public void J18_PlayerHitsDrainPower () {
		Application.LoadLevel ("Level6");
		GameObject power = Make<Image> ("power").gameObject;
		collide_to_player police = Make<collide_to_player> ("police car");
		police.power = power;
		police.failed_panel = Make ("failed_panel", active: false);
		// The wall hit is ignored; each Player hit takes 0.25, so four hits bring the bar from 1
		// to 0, and the failed panel follows about a second later with time stopped.
		Hit (police, "wall");
		Hit (police, "Player");
		Assert.Equal (0.75f, Fill (power));
		Hit (police, "Player");
		Hit (police, "Player");
		Hit (police, "Player");
		Engine.Run (0.9f);
		Assert.False (police.failed_panel.activeSelf);
		Engine.Run (0.2f);
		Assert.True (police.failed_panel.activeSelf);
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void J19_FiveEnemyHitsFailTheLevel () {
		Application.LoadLevel ("Level1");
		Level ();
		Engine.Run (3.1f);
		cutScene.ok ();
		damage_enemy car = cars [0].GetComponent<damage_enemy> ();
		// Four enemy hits and one wall hit leave the level running for 2 s; the fifth enemy hit
		// fails it within 1.1 s.
		for (int i = 0; i < 4; i++) {
			Hit (car, "enemy");
		}
		Hit (car, "wall");
		Engine.Run (2f);
		Assert.False (stat.failed_panel.activeSelf);
		Hit (car, "enemy");
		Engine.Run (1.1f);
		Assert.True (stat.failed_panel.activeSelf);
		Assert.Equal (0, Time.timeScale);

		// showmap turns the map camera back on.
		car.mapcam.SetActive (false);
		car.showmap ();
		Assert.True (car.mapcam.activeSelf);
	}

	[Fact]
	public void J20_AnyHitButTheManDrainsPower () {
		Application.LoadLevel ("Level9");
		Stat ();
		power_loss car = Make<power_loss> ("car");
		car.power = stat.power;
		car.statScript = stat;
		// A hit from the man-tagged object leaves the bar full; six wall hits don't fail the
		// level, the seventh does, which shows one frame later.
		Hit (car, "man");
		Assert.Equal (1, Fill (stat.power));
		for (int i = 0; i < 6; i++) {
			Hit (car, "wall");
		}
		Frame ();
		Assert.False (stat.failed_panel.activeSelf);
		Hit (car, "wall");
		Frame ();
		Assert.True (stat.failed_panel.activeSelf);
	}

	[Fact]
	public void J21_SecondCollisionFails () {
		Application.LoadLevel ("Level8");
		Stat ();
		OneHitLoss car = Make<OneHitLoss> ("car");
		car.StatScript = stat;
		// The first collision only prints a warning; the second fails the level.
		Assert.Contains ("Only One collision Left", Printed (() => Hit (car, "wall")));
		Assert.False (stat.failed_panel.activeSelf);
		Hit (car, "wall");
		Assert.True (stat.failed_panel.activeSelf);
	}

	[Fact]
	public void J22_PickUpTheMan () {
		Application.LoadLevel ("Level3");
		Stat ();
		GameObject man = Make ("man", "man");
		GameObject finishCamera = Make ("FinishLineCamera", "finishlinecamera");
		GameObject pickPoint = Make ("pick point");
		setdestinations car = Make<setdestinations> ("car", "Player");
		car.power = stat.power;
		car.statScript = stat;
		car.destination1 = Make ("destination1");
		car.destination2 = Make ("destination2");
		car.complete_point = Make ("complete_point", active: false);
		Frame ();
		// Start hides the second destination and the finish camera.
		Assert.False (car.destination2.activeSelf || finishCamera.activeSelf);
		Hit (car, "wall");
		// A wall hit takes 0.15.
		Assert.Equal (0.85f, Fill (stat.power));
		// Meeting the man drains nothing and switches to the second leg: the pick point, the man
		// and destination1 are hidden, and destination2 and complete_point are shown.
		car.gameObject.SendMessage ("OnCollisionEnter", new Collision (man));
		Assert.Equal (0.85f, Fill (stat.power));
		Assert.False (pickPoint.activeSelf || man.activeSelf || car.destination1.activeSelf);
		Assert.True (car.destination2.activeSelf && car.complete_point.activeSelf);
		// If each wall hit takes 0.15 as the first did, six more bring 0.85 to −0.05, which Image
		// clamps to 0, and the level fails.
		for (int i = 0; i < 6; i++) {
			Hit (car, "wall");
		}
		Frame ();
		Assert.True (stat.failed_panel.activeSelf);

		// With bank_line in the level too, whichever Start runs first, the finish camera is hidden
		// until the finish.
		foreach (bool lineFirst in new[] { true, false }) {
			Application.LoadLevel ("Level9");
			finishCamera = Make ("FinishLineCamera", "finishlinecamera");
			// Engine calls Start in the order the objects were made, so making the line before or
			// after the car chooses which Start runs first.
			bank_line line = lineFirst ? Make<bank_line> ("finish line") : null;
			car = Make<setdestinations> ("car", "Player");
			car.destination2 = Make ("destination2");
			car.power = Make<Image> ("power").gameObject;
			line = line ?? Make<bank_line> ("finish line");
			line.rccCamera = Make ("RCCCamera");
			Frame ();
			Assert.False (finishCamera.activeSelf);
			line.gameObject.SendMessage ("OnTriggerEnter", car.gameObject.AddComponent<Collider> ());
			Assert.True (finishCamera.activeSelf);
		}
	}

	[Fact]
	public void J23_ManWalksToTheGoal () {
		Application.LoadLevel ("Level3");
		Make ("car", "Player");
		GameObject man = Make ("man", "man");
		NavMeshAgent agent = man.AddComponent<NavMeshAgent> ();
		Make ("goal", "goal").transform.position = new Vector3 (4, 0, 9);
		pick_point_3 pick = Make<pick_point_3> ("pick trigger");
		pick.anim = man.AddComponent<Animation> ();
		Frame ();
		// The man doesn't walk before the pick point is reached.
		Assert.False (pick.anim.IsPlaying ("walk"));
		GameObject pickPoint = Make ("pick point", "pick_point");
		// The trigger from the object tagged pick_point hides that object.
		pick.gameObject.SendMessage ("OnTriggerEnter", pickPoint.AddComponent<Collider> ());
		Assert.False (pickPoint.activeSelf);
		Frame ();
		// The next frame sends the man's agent to the goal's position and plays the walk.
		Assert.Equal (new Vector3 (4, 0, 9), agent.destination);
		Assert.True (pick.anim.IsPlaying ("walk"));
		// Once the man is inactive, his destination is no longer set.
		man.SetActive (false);
		agent.destination = new Vector3 ();
		Frame ();
		Assert.Equal (new Vector3 (), agent.destination);
	}

	[Fact]
	public void J24_FivePoliceHitsShowTheDestination () {
		Application.LoadLevel ("Level5");
		show_police_power_bar car = Make<show_police_power_bar> ("car", "Player");
		car.power = Make ("power");
		car.police_bar = Make ("police_bar", active: false);
		car.police_health = Make<Image> ("police_health").gameObject;
		car.destination_building = Make ("destination");
		car.police_car = Make ("Police Car");
		Frame ();
		// Start hides the power bar and the destination and shows the police bar.
		Assert.False (car.power.activeSelf || car.destination_building.activeSelf);
		Assert.True (car.police_bar.activeSelf);
		// Hits count by the other object's name, "Police Car": four of them and a wall hit are not
		// enough; the fifth shows the destination and hides the bar and the police car.
		for (int i = 0; i < 4; i++) {
			Hit (car, "Untagged", "Police Car");
		}
		Hit (car, "Untagged", "wall");
		Frame ();
		Assert.False (car.destination_building.activeSelf);
		Hit (car, "Untagged", "Police Car");
		Frame ();
		Assert.True (car.destination_building.activeSelf);
		Assert.False (car.police_bar.activeSelf || car.police_car.activeSelf);
	}

	[Fact]
	public void J25_ChosenCarIsShownAlone () {
		foreach (string chosen in new[] { "car3", "car9" }) {
			PlayerPrefs.SetString ("player", chosen);
			Application.LoadLevel ("Level1");
			show_car_on_level show = Make<show_car_on_level> ("cars");
			show.players = Enumerable.Range (1, 5).Select (i => Make ("car" + i)).ToArray ();
			Frame ();
			// car3 is shown alone; car9 names no car in the array, so all five stay active.
			Assert.Equal (chosen == "car3" ? "car3" : "car1 car2 car3 car4 car5", string.Join (" ", show.players.Where (c => c.activeSelf).Select (c => c.name)));
		}
	}

	[Fact]
	public void J26_BombTimer () {
		Application.LoadLevel ("Level7");
		Image timer = Make<Image> ("timer", "timer");
		changetimer change = Make<changetimer> ("bomb timer");
		change.bomb = new Sprite ();
		Frame ();
		// Start puts the bomb sprite on the Image of the object tagged timer; the volume is 0 at
		// 0.9 s and back to 1 by 1.1 s.
		Assert.Same (change.bomb, timer.sprite);
		Engine.Run (0.9f);
		Assert.Equal (0, AudioListener.volume);
		Engine.Run (0.2f);
		Assert.Equal (1, AudioListener.volume);
	}

	[Fact]
	public void J27_LevelWithoutPower () {
		Application.LoadLevel ("Level8");
		GameObject power = Make ("power");
		Make<disapperPower> ("no power");
		// One frame hides the object named power.
		Frame ();
		Assert.False (power.activeSelf);
	}

	[Fact]
	public void J28_EnvironmentIsCopiedAtThePrefabsPlace () {
		Application.LoadLevel ("Level1");
		GameObject prefab = Make ("city");
		prefab.transform.position = new Vector3 (1, 2, 3);
		prefab.transform.rotation = new Quaternion (0, 1, 0, 0);
		Make<enviroment> ("environment").envir = prefab;
		Frame ();
		// Instantiate names the copy with "(Clone)" appended and places it at the given position
		// and rotation, here the prefab's own.
		Transform copy = GameObject.Find ("city(Clone)").transform;
		Assert.Equal (prefab.transform.position, copy.position);
		Assert.Equal (prefab.transform.rotation, copy.rotation);
	}
}
