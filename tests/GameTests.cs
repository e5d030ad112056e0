/*
 * Checks the game's scripts on the stub engine, as the example does: build named UI objects,
 * attach a script, send engine messages and let time pass. Assertions read which Behaviours are
 * enabled, the life icons' sprites, the loaded level, PlayerPrefs and the captured console log.
 * Time's clock and queue, PlayerPrefs and the ad client are static, so they carry over from test
 * to test.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// One class, so that the tests, which share the engine's static state, never run in parallel.
public class GameTests {
	/// <summary>
	/// Receives everything Debug.Log prints once the constructor redirects Console.
	/// </summary>
	StringWriter log = new StringWriter ();

	/// <summary>
	/// Runs before each test: a fresh log, an empty scene with level 2 loaded, and timeScale 1.
	/// </summary>
	public GameTests () {
		Console.SetOut (log);
		Application.LoadLevel (2);
		Time.timeScale = 1;
	}

	static T Add<T> (string name) where T : Component, new() {
		return new GameObject (name).AddComponent<T> ();
	}

	/// <summary>
	/// Names whose first Behaviour is enabled, space-joined in argument order; with only Pause on,
	/// Shown("WinGame", "Pause") gives "Pause".
	/// </summary>
	static string Shown (params string[] names) {
		return string.Join (" ", names.Where (n => GameObject.Find (n).GetComponent<Behaviour> ().enabled));
	}

	/// <summary>
	/// The game-over screen's objects; during play only Pause is on.
	/// </summary>
	static string[] gameOver = { "GameOver", "ContinueText", "Restart", "Fon", "Menu", "Continue", "Pause" };

	static void Level () {
		foreach (string n in new [] { "GameOver", "ContinueText", "WinGame" }) {
			Add<Text> (n);
		}
		foreach (string n in new [] { "Restart", "Fon", "Menu", "Continue", "Pause", "NextLevel" }) {
			Add<Image> (n);
		}
		GameObject.Find ("Pause").GetComponent<Image> ().enabled = true;
	}

	static GameLogic Car () {
		Level ();
		GameLogic car = Add<GameLogic> ("Car");
		car.life = new Sprite ();
		car.nolife = new Sprite ();
		car.lifes = new [] { new GameObject ("l0"), new GameObject ("l1"), new GameObject ("l2") };
		foreach (GameObject l in car.lifes) {
			l.AddComponent<Image> ().sprite = car.life;
		}
		car.gameObject.SendMessage ("Start");
		return car;
	}

	/// <summary>
	/// One letter per icon: L for the life sprite, else N; one hit gives NLL.
	/// </summary>
	static string Lives (GameLogic car) {
		return string.Concat (car.lifes.Select (l => l.GetComponent<Image> ().sprite == car.life ? "L" : "N"));
	}

	static void Hit (GameLogic car, GameObject other, int times = 1) {
		for (int i = 0; i < times; i++) {
			car.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = other });
		}
	}

	static void Trigger (Component finish, string message, int times) {
		for (int i = 0; i < times; i++) {
			finish.gameObject.SendMessage (message, new Collider ());
		}
	}

	[Fact]
	public void AdsStartOnce () {
		// Clears the static client so Init runs again; Advertize and the car both start, yet only
		// one initialized line is expected.
		typeof (UserAdvertise).GetField ("client", BindingFlags.Static | BindingFlags.NonPublic).SetValue (null, null);
		Add<Advertize> ("Ads").gameObject.SendMessage ("Start");
		Car ();
		Assert.Single (log.ToString ().Split ('\n'), l => l.Contains ("initialized"));
	}

	[Fact]
	public void ThirdObstacleEndsTheGame () {
		GameLogic car = Car ();
		GameObject rock = new GameObject ("Rock") { tag = "Obstacles" };
		// A Tree keeps the default tag and costs nothing; with one life left only Pause shows, and
		// extra hits after death leave hit at 3.
		Hit (car, new GameObject ("Tree"));
		Assert.Equal ("LLL", Lives (car));
		Hit (car, rock);
		Assert.Equal ("NLL", Lives (car));
		Hit (car, rock);
		Assert.Equal ("NNL", Lives (car));
		Assert.Equal ("Pause", Shown (gameOver));
		Hit (car, rock, 2);
		Assert.True (car.dead);
		Assert.Equal (3, car.hit);
		Assert.Equal ("GameOver ContinueText Restart Fon Menu Continue", Shown (gameOver));
	}

	[Fact]
	public void ConeCostsOneLifeOnce () {
		GameLogic car = Car ();
		GameObject cone = new GameObject ("Cone") { tag = "Konus" };
		// The cone is expected to be retagged Untagged, so the second hit costs nothing.
		Hit (car, cone, 2);
		Assert.Equal ("NLL", Lives (car));
		Assert.Equal ("Untagged", cone.tag);
	}

	[Fact]
	public void ContinueShowsAdsAndRevives () {
		GameLogic car = Car ();
		Hit (car, new GameObject ("Rock") { tag = "Obstacles" }, 3);
		// Continuing is expected to show both ad kinds and restore three lives and play.
		car.ContinueGame ();
		Assert.Contains ("shown REWARDED_VIDEO", log.ToString ());
		Assert.Contains ("shown INTERSTITIAL", log.ToString ());
		Assert.False (car.dead);
		Assert.Equal (0, car.hit);
		Assert.Equal ("LLL", Lives (car));
		Assert.Equal ("Pause", Shown (gameOver));
	}

	[Fact]
	public void RestartReloadsTheLevel () {
		Application.LoadLevel (3);
		Add<GameLogic> ("Car").Restart ();
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void NextLevelWrapsToTheMenu () {
		GameLogic car = Add<GameLogic> ("Car");
		Time.timeScale = 0;
		// From level 2, NextLevel loads 3 and resets timeScale to 1; from 5 it wraps to 1.
		car.NextLevel ();
		Assert.Equal (3, Application.loadedLevel);
		Assert.Equal (1, Time.timeScale);
		Application.LoadLevel (5);
		car.NextLevel ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void MenuLoadsLevelOne () {
		Add<GameLogic> ("Car").Menu ();
		Assert.Equal (1, Application.loadedLevel);
	}

	[Fact]
	public void CarPickerWrapsAndLocks () {
		foreach (string n in new [] { "Play", "Fon", "lock" }) {
			Add<Image> (n);
		}
		foreach (string k in new [] { "2level", "3level", "4level" }) {
			PlayerPrefs.SetInt (k, k == "3level" ? 1 : 0);
		}
		MenuCamera cam = Add<MenuCamera> ("Camera");
		string seen = "";
		// Expected trace: pos is -19 + 4 × currcar, and moving wraps between 0 and 3; with only
		// 3level set, cars 1 and 3 show Fon and lock instead of Play.
		foreach (char move in "RRRRLLLL") {
			cam.gameObject.SendMessage (move == 'R' ? "ChangeRight" : "ChangeLeft");
			seen += cam.currcar + " " + cam.pos + " " + Shown ("Play", "Fon", "lock") + ", ";
		}
		Assert.Equal ("1 -15 Fon lock, 2 -11 Play, 3 -7 Fon lock, 0 -19 Play, "
			+ "3 -7 Fon lock, 2 -11 Play, 1 -15 Fon lock, 0 -19 Play, ", seen);
	}

	[Fact]
	public void PlayLoadsThePickedCar () {
		MenuCamera cam = Add<MenuCamera> ("Camera");
		cam.currcar = 1;
		cam.LoadLevel ();
		Assert.Equal (3, Application.loadedLevel);
	}

	[Fact]
	public void MenuCameraEases () {
		MenuCamera cam = Add<MenuCamera> ("Camera");
		// One step from the origin; -0.38 is 0.02 × -19, car 0's pos.
		cam.gameObject.SendMessage ("FixedUpdate");
		Vector3 p = cam.transform.position;
		Assert.Equal (new [] { -0.403f, 0.054f, -0.38f }, new [] { p.x, p.y, p.z }, (a, b) => Math.Abs (a - b) < 1e-5);
	}

	[Theory, InlineData (2), InlineData (3), InlineData (4)]
	public void FinishWinsAfterASecondInside (int level) {
		Application.LoadLevel (level);
		PlayerPrefs.SetInt (level + "level", 0);
		Level ();
		WinGame finish = Add<WinGame> ("Finish");
		finish.gameObject.SendMessage ("Start");
		// An exit during the wait blocks the win; a fresh enter then wins a second later, setting
		// the level key, swapping Pause for the win UI, and freezing time.
		Trigger (finish, "OnTriggerEnter", 3);
		Time.Pass (0.5f);
		Trigger (finish, "OnTriggerExit", 1);
		Time.Pass (1);
		Assert.Equal ("Pause", Shown ("WinGame", "NextLevel", "Fon", "Pause"));
		Trigger (finish, "OnTriggerEnter", 1);
		Time.Pass (1);
		Assert.Equal (1, PlayerPrefs.GetInt (level + "level"));
		Assert.Equal ("WinGame NextLevel Fon", Shown ("WinGame", "NextLevel", "Fon", "Pause"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void LastFinishMovesToFinal2First () {
		Application.LoadLevel (5);
		Level ();
		new GameObject ("Final2").transform.position = new Vector3 (0, 0, 50);
		WinGameLastLevel finish = Add<WinGameLastLevel> ("Finish");
		finish.gameObject.SendMessage ("Start");
		// The first second inside moves the finish to Final2's z 50 without a win; leaving and
		// re-entering then wins after another second.
		Trigger (finish, "OnTriggerEnter", 3);
		Time.Pass (1);
		Assert.Equal (50, finish.transform.position.z);
		Assert.Equal ("Pause", Shown ("WinGame", "Pause"));
		Trigger (finish, "OnTriggerExit", 3);
		Trigger (finish, "OnTriggerEnter", 3);
		Time.Pass (1);
		Assert.Equal ("WinGame", Shown ("WinGame", "Pause"));
		Assert.Equal (0, Time.timeScale);
	}

	[Fact]
	public void FernOpensAndCloses () {
		FernOpen fern = Add<FernOpen> ("Fern");
		fern.fern = fern.gameObject.AddComponent<Animator> ();
		Trigger (fern, "OnTriggerEnter", 1);
		Trigger (fern, "OnTriggerExit", 1);
		// Exact match, so nothing else may log during the test.
		Assert.Equal ("Fern trigger Open\nFern trigger Close\n", log.ToString ());
	}

	[Fact]
	public void CameraLooksAtFinal () {
		LookAtTarget cam = Add<LookAtTarget> ("Camera");
		GameObject final = new GameObject ("Final");
		// Start runs before Final moves, yet Update aims at its new place: from the origin to (3,
		// 0, 4) is length 5, giving forward 0.6, 0, 0.8.
		cam.gameObject.SendMessage ("Start");
		final.transform.position = new Vector3 (3, 0, 4);
		cam.gameObject.SendMessage ("Update");
		Assert.Equal (0.6f, cam.transform.forward.x, 5);
		Assert.Equal (0.8f, cam.transform.forward.z, 5);
	}
}
