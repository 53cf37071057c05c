// The start: plays Unity's part for one run of the game on the stand-in engine in stubs/. Each scene's
// objects are built here as its scene file would hold them; then frames run and a player taps.
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public static class Example {

	/// <summary>
	/// cars holds the five cars that Level builds, car1 to car5 in order. Like the fields below, it
	/// is refilled on each Level or Stat call and read by Main and by the tests, which import this
	/// class statically.
	/// </summary>
	public static GameObject[] cars;
	public static CutSceneScript cutScene;
	public static GameStat stat;
	public static bank_line finish;

	/// <summary>
	/// Each scene follows one order: LoadLevel first, since it clears every object, then build that
	/// scene's objects, then run frames so their scripts wake and start before any tap.
	/// </summary>
	static void Main () {
		Application.LoadLevel ("Splash");
		Show ("Loaded " + Application.loadedLevelName);
		Make<Splash> ("Splash");
		// Steps half a second at a time until the splash script loads another scene; J01 finds
		// that at about 3 s.
		while (Application.loadedLevelName == "Splash") {
			Engine.Run (0.5f);
		}
		Show ("Loaded " + Application.loadedLevelName);

		MainMenu ().play ();
		Show ("Loaded " + Application.loadedLevelName);

		// The vehicle selection scene has no script here: the player picks the second car.
		PlayerPrefs.SetString ("player", "car2");
		Application.LoadLevel ("Level Selection");
		LevelsScript levels = LevelSelection ();
		// Lets LevelsScript wake and lock the levels past the saved progress before the tap, as
		// J07 checks after one frame.
		Engine.Run (0.1f);
		// A tap is the event system selecting the button and then calling its handler, which reads
		// the selection.
		EventSystem.current.SetSelectedGameObject (levels.Levels [0]);
		levels.get_button ();
		Show ("Objective panel of level 1 shown: " + levels.objective_panel_array [0].activeSelf);
		levels.start ();
		Show ("Loaded " + Application.loadedLevelName);

		// Level loads no scene; it builds on the level that start just loaded.
		Level ();
		// show_car_on_level starts in these frames and leaves only the car named by the "player"
		// pref active; Single throws unless exactly one car is active.
		Engine.Run (0.1f);
		Show ("Car shown: " + cars.Single (c => c.activeSelf).name);
		// Seven seconds let the cut scene end, which J10 finds after 3 s, and give the objective
		// time to be typed before it is read.
		Engine.Run (7f);
		Show ("Objective: " + cutScene.level_objective.GetComponent<Text> ().text);
		cutScene.ok ();
		// The host plays the physics: car2 takes one hit from an object tagged "enemy", one of the
		// five that J19 needs to fail the level.
		cars [1].SendMessage ("OnCollisionEnter", new Collision (Make ("enemy car", "enemy")));
		Engine.Run (0.1f);
		Show ("Power bar: " + stat.power.GetComponent<Image> ().fillAmount);
		// The complete panel appears about a second after the trigger (J14), so 1.5 s covers it;
		// completing Level1 saves score 500 and Levelslocked 1.
		finish.gameObject.SendMessage ("OnTriggerEnter", cars [1].GetComponent<Collider> ());
		Engine.Run (1.5f);
		Show ("Complete panel shown: " + stat.complete_panel.activeSelf);
		Show ("Score " + PlayerPrefs.GetInt ("score") + ", Levelslocked " + PlayerPrefs.GetInt ("Levelslocked"));
		stat.next ();
		Show ("Loaded " + Application.loadedLevelName);

		levels = LevelSelection ();
		Engine.Run (1 / 60f);
		// With Levelslocked 1, buttons "1" and "2" are interactable, by the rule J07 checks.
		Show ("Unlocked levels: " + string.Join (" ", levels.Levels.Where (l => l.GetComponent<Button> ().interactable).Select (l => l.name)));
	}

	static void Show (string line) {
		Console.WriteLine ("== " + line);
	}

	/// <summary>
	/// A new object starts active, so SetActive(false) is the only change made here; the tag is set
	/// first so that tag searches see it.
	/// </summary>
	public static GameObject Make (string name, string tag = "Untagged", bool active = true) {
		GameObject made = new GameObject (name) { tag = tag };
		made.SetActive (active);
		return made;
	}

	/// <summary>
	/// The component is attached at once but wakes only in the next frame, so fields the caller
	/// sets after this returns are in place before its Awake and Start.
	/// </summary>
	public static T Make<T> (string name, string tag = "Untagged") where T : Component, new() {
		return Make (name, tag).AddComponent<T> ();
	}

	public static menuscript MainMenu () {
		menuscript menu = Make<menuscript> ("Main Menu");
		menu.setting_panel = Make ("setting_panel", active: false);
		Engine.Run (0.1f);
		return menu;
	}

	public static LevelsScript LevelSelection () {
		// Builds the selection scene's parts without loading it; call this after LoadLevel, since
		// loading clears every object.
		LevelsScript levels = Make<LevelsScript> ("Levels");
		levels.Levels = new GameObject[10];
		levels.LockedLevels = new GameObject[10];
		levels.objective_panel_array = new GameObject[10];
		for (int i = 0; i < 10; i++) {
			levels.Levels [i] = Make<Button> ((i + 1).ToString ()).gameObject;
			levels.LockedLevels [i] = Make ("lock" + (i + 1));
			levels.objective_panel_array [i] = Make ("objective" + (i + 1), active: false);
		}
		levels.start_button = Make<Button> ("Start").gameObject;
		levels.loading_panel = Make ("loading_panel", active: false);
		return levels;
	}

	public static GameStat Stat () {
		stat = Make<GameStat> ("GameStat");
		stat.failed_panel = Make ("failed_panel", active: false);
		stat.complete_panel = Make ("complete_panel", active: false);
		stat.pause_panel = Make ("pause_panel", active: false);
		// The timer carries the tag "timer" and the ad object the tag "Admob", because they are
		// looked up by tag (J26, GameStat).
		stat.timer = Make<Image> ("timer", "timer").gameObject;
		stat.power = Make<Image> ("power").gameObject;
		stat.control_panel = Make ("control_panel");
		Make<AdmobAds> ("Admob", "Admob");
		return stat;
	}

	public static void Level () {
		Stat ();
		GameObject mapCamera = Make ("MapCamera");
		cars = new GameObject[5];
		// Each car gets a Collider, which the finish trigger receives, and a damage_enemy wired to
		// the shared power bar, failed panel and map camera.
		for (int i = 0; i < 5; i++) {
			cars [i] = Make ("car" + (i + 1), "Player");
			cars [i].AddComponent<Collider> ();
			damage_enemy damage = cars [i].AddComponent<damage_enemy> ();
			damage.power = stat.power;
			damage.failed_panel = stat.failed_panel;
			damage.mapcam = mapCamera;
		}
		Make<show_car_on_level> ("cars").players = cars;

		cutScene = Make<CutSceneScript> ("CutScene");
		cutScene.rccCam = Make ("RCCCamera");
		cutScene.cutSceneCam = Make ("CutSceneCamera", active: false);
		cutScene.rccCanvas = Make ("RCCCanvas");
		cutScene.level_objective = Make<Text> ("level_objective").gameObject;
		cutScene.level_objective.AddComponent<TextTyper> ();
		cutScene.ok_btn = Make ("ok_btn");
		cutScene.control_panel = stat.control_panel;
		cutScene.map = Make ("map");
		cutScene.left_btn = Make ("left_btn");
		cutScene.right_btn = Make ("right_btn");
		cutScene.steering = Make ("steering");
		cutScene.pause_btn = Make ("pause_btn");
		cutScene.camera_btn = Make ("camera_btn");
		cutScene.gas_btn = Make ("gas_btn");
		cutScene.brake_btn = Make ("brake_btn");
		cutScene.timer = stat.timer;
		cutScene.power = stat.power;
		// After ok in Level1, no active object carries this tag (J10).
		Make ("police car", "Enemy");

		finish = Make<bank_line> ("finish line");
		finish.rccCamera = cutScene.rccCam;
		finish.complete_panel = stat.complete_panel;
		finish.statScript = stat;
		Make ("FinishLineCamera", "finishlinecamera");
	}
}
