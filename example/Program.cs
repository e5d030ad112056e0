// Plays the engine's part: builds the menu and level 2 from the game's classes, sends the
// engine's messages and lets time pass; what happens is printed through Debug.Log.
using UnityEngine;
using UnityEngine.UI;

// Each new GameObject joins the stub's scene list, so Find can reach it by name.
T Add<T> (string name) where T : Component, new() {
	return new GameObject (name).AddComponent<T> ();
}
// Reads enabled on the first Behaviour; an unknown name makes Find return null, and then this line
// throws.
bool Shown (string name) {
	return GameObject.Find (name).GetComponent<Behaviour> ().enabled;
}
MenuCamera Menu () {
	// Loading clears the scene, so the menu objects must be made after it.
	Application.LoadLevel (1);
	foreach (string n in new [] { "Play", "Fon", "lock" }) {
		Add<Image> (n);
	}
	MenuCamera menu = Add<MenuCamera> ("Camera");
	menu.ChangeRight ();
	Debug.Log ("Menu: car " + menu.currcar + " locked: " + Shown ("lock"));
	return menu;
}

MenuCamera cam = Menu ();
cam.ChangeLeft ();
// At the stub's fixed deltaTime of 0.02, 100 calls stand for two seconds.
for (int i = 0; i < 100; i++) {
	cam.gameObject.SendMessage ("FixedUpdate");
}
Debug.Log ("Menu camera at z " + cam.transform.position.z + " for car " + cam.currcar);
cam.LoadLevel ();
Debug.Log ("Level " + Application.loadedLevel);

// cam.LoadLevel cleared the menu, so the level UI is built anew; only Pause starts enabled.
foreach (string n in new [] { "GameOver", "ContinueText", "WinGame" }) {
	Add<Text> (n);
}
foreach (string n in new [] { "Restart", "Fon", "Menu", "Continue", "Pause", "NextLevel" }) {
	Add<Image> (n);
}
GameObject.Find ("Pause").GetComponent<Image> ().enabled = true;
GameLogic car = Add<GameLogic> ("Car");
car.life = new Sprite ();
car.nolife = new Sprite ();
car.lifes = new [] { new GameObject ("life0"), new GameObject ("life1"), new GameObject ("life2") };
foreach (GameObject l in car.lifes) {
	l.AddComponent<Image> ().sprite = car.life;
}
FernOpen fern = Add<FernOpen> ("Fern");
fern.fern = fern.gameObject.AddComponent<Animator> ();
new GameObject ("Final").transform.position = new Vector3 (30, 0, 40);
WinGame finish = Add<WinGame> ("Finish");
Add<Advertize> ("Ads");
// The menu's Camera went with the scene, so Find("Camera") below reaches this one.
Add<LookAtTarget> ("Camera");
foreach (string n in new [] { "Ads", "Car", "Camera", "Finish" }) {
	GameObject.Find (n).SendMessage ("Start");
}

// In the tests only Obstacles-tagged hits cost a life, and the third hit ends the game.
GameObject rock = new GameObject ("Rock") { tag = "Obstacles" };
for (int i = 0; i < 3; i++) {
	car.gameObject.SendMessage ("OnCollisionEnter", new Collision { gameObject = rock });
	Debug.Log ("Lives " + (3 - car.hit) + ", game over shown: " + Shown ("GameOver"));
}
car.ContinueGame ();
Debug.Log ("Continued: lives " + (3 - car.hit) + ", game over shown: " + Shown ("GameOver"));
fern.gameObject.SendMessage ("OnTriggerEnter", new Collider ());
fern.gameObject.SendMessage ("OnTriggerExit", new Collider ());
GameObject.Find ("Camera").SendMessage ("Update");
Vector3 f = GameObject.Find ("Camera").transform.forward;
Debug.Log ("Camera faces " + f.x + ", " + f.y + ", " + f.z);
for (int i = 0; i < 3; i++) {
	finish.gameObject.SendMessage ("OnTriggerEnter", new Collider ());
}
// Invoked calls wait for Time.Pass; one second inside the finish wins and sets 2level.
Time.Pass (1);
Debug.Log ("Won: " + Shown ("WinGame") + ", 2level = " + PlayerPrefs.GetInt ("2level"));
car.NextLevel ();
Debug.Log ("Level " + Application.loadedLevel);
// Runs the menu again, now with 2level set, so its lock line can differ.
Menu ();
