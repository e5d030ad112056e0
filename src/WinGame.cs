/*
 * Counts the colliders inside this finish trigger. When three are inside, it checks again after
 * one second. If there are still three, it marks the level as passed in PlayerPrefs, shows the win
 * screen and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinGame : MonoBehaviour {
	public int count;
	GameObject Wingame;
	GameObject NextLevel;
	GameObject Fon;
	GameObject Pause;
	GameObject Gas;
	GameObject Brake;
	GameObject[] UI;

	void Start () {
		Wingame = GameObject.Find ("WinGame");
		NextLevel = GameObject.Find ("NextLevel");
		Fon = GameObject.Find ("Fon");
		Pause = GameObject.Find ("Pause");
		Gas = GameObject.Find ("Gas");
		Brake = GameObject.Find ("Brake");
	}
	void OnTriggerEnter (Collider col) {
		count++;
		if (count == 3) {
			Debug.Log ("You TRYING TO WIN, ASSHOLE");
			// The delay requires all three to stay inside; leaving decrements count before Win
			// checks.
			Invoke ("Win", 1.0f);
		}
	}
	void OnTriggerExit (Collider col) {
		count--;
	}
	void Win () {
		if (count == 3) {
			// Winning scene 2 sets 2level, which unlocks car 1 in MenuCamera.
			if (Application.loadedLevel == 2) {
				PlayerPrefs.SetInt ("2level", 1);
			}
			if (Application.loadedLevel == 3) {
				PlayerPrefs.SetInt ("3level", 1);	
			}
			if (Application.loadedLevel == 4) {
				PlayerPrefs.SetInt ("4level", 1);
			}
			Wingame.GetComponent<Text> ().enabled = true;
			NextLevel.GetComponent<Image> ().enabled = true;
			Fon.GetComponent <Image> ().enabled = true;
			Pause.GetComponent<Image> ().enabled = false;	
			// Time stays frozen until GameLogic.NextLevel sets timeScale back to 1.
			Time.timeScale = 0;
		}
	}
}
