/*
 * Tracks the player's three lives. Each obstacle or cone collision greys out the next life icon,
 * and the third hit shows the game-over screen and sets dead. ContinueGame restores all lives and
 * hides that screen again, while Restart, NextLevel and Menu reload the current scene, advance to
 * the next one or return to scene 1. The fields hit and dead are shared by the collision handler
 * and these button actions.
 */
using UnityEngine;
using UnityEngine.UI;

public class GameLogic : MonoBehaviour {
	/// <summary>
	/// Lives lost so far, also the index of the next icon to grey out; the code expects lifes to
	/// hold at least three icons.
	/// </summary>
	public int hit;
	public GameObject[] lifes;
	public Sprite nolife;
	public Sprite life;
	public bool dead;
	int n;

		void Start ()
	{
		UserAdvertise.Init ();
	}

	void OnCollisionEnter (Collision col) {
		// The dead check stops collisions after game over from indexing past the third icon.
		if (col.gameObject.tag == "Obstacles" && !dead) {
			lifes [hit].GetComponent<Image> ().sprite = nolife;
			Debug.Log (col.gameObject.name);
			hit++;
			if (hit == 3) {
				GameOver ();
			}
		}
		if (col.gameObject.tag == "Konus" && !dead) {
			lifes [hit].GetComponent<Image> ().sprite = nolife;
			// Untagging the cone means touching it again costs no further life.
			col.gameObject.tag = "Untagged";
			hit++;
			if (hit == 3) {
				GameOver ();
			}
		}
	}
	void GameOver(){
		dead = true;
		GameObject.Find ("GameOver").GetComponent<Text> ().enabled = true;
		GameObject.Find ("Restart").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Fon").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Pause").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Menu").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Continue").GetComponent<Image> ().enabled = true;
		GameObject.Find ("ContinueText").GetComponent<Text> ().enabled = true;
	}
	/// <summary>
	/// Resets hit to 0 and refills all three icons with the life sprite.
	/// </summary>
	public void ContinueGame(){

		UserAdvertise.ShowRewardedVideo();
		UserAdvertise.ShowFullScreenAd();
		dead = false;
		hit = 0;
		n = 0;
		while (n < 3) {
			lifes [n].GetComponent<Image> ().sprite = life;
			n++;
		}

		GameObject.Find ("GameOver").GetComponent<Text> ().enabled = false;
		GameObject.Find ("Restart").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Fon").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Pause").GetComponent<Image> ().enabled = true;
		GameObject.Find ("Menu").GetComponent<Image> ().enabled = false;
		GameObject.Find ("Continue").GetComponent<Image> ().enabled = false;
		GameObject.Find ("ContinueText").GetComponent<Text> ().enabled = false;
	}
	public void Restart () {
		Application.LoadLevel( Application.loadedLevel);
	}
	public void NextLevel(){
		// WinGame sets timeScale to 0 on victory, and it persists across scene loads, so it is
		// reset before loading.
		Time.timeScale = 1f;
		// Scenes wrap around: from scene 3 it loads 4, but from 5 it loads 1.
		if (Application.loadedLevel != 5) {
			Application.LoadLevel (Application.loadedLevel + 1);
		} else {
			Application.LoadLevel (1);
		}
	}
	public void Menu () {
		Application.LoadLevel (1);
	}
}
