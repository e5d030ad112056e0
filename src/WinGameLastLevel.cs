/*
 * Counts colliders inside this object's trigger. When that count reaches three, a check one second
 * later first moves the object to Final2's position. A later check with three inside shows the win
 * screen and freezes time.
 */
using UnityEngine;
using UnityEngine.UI;

public class WinGameLastLevel : MonoBehaviour {

	/// <summary>
	/// Rises on each trigger entry and falls on each exit, so it tracks overlapping colliders.
	/// </summary>
	public int count;
	private bool win;
	GameObject Wingame;
	GameObject NextLevel;

	GameObject Fon;
	GameObject Pause,Gas,Brake;
	GameObject[] UI;
	void Start()
	{
		Wingame = GameObject.Find ("WinGame");
		NextLevel = GameObject.Find ("NextLevel");
		Fon = GameObject.Find ("Fon");
		Pause = GameObject.Find ("Pause");
		Gas = GameObject.Find ("Gas");
		Brake = GameObject.Find ("Brake");
	}
	void OnTriggerEnter(Collider col)
	{
		count++;
		if (count == 3) {
			Debug.Log ("You TRYING TO WIN, ASSHOLE");
			// Win acts only if three colliders are still inside after the one-second delay.
			Invoke ("Win", 1f);
		}
	}
	void OnTriggerExit(Collider col)
	{
		count--;
	}

	void Win()
	{
		// The first qualifying call only relocates; the next shows the win UI.
		if (count == 3 && win == false) {
			win = true;
			gameObject.transform.position = GameObject.Find ("Final2").transform.position;
		} else if (count == 3 && win == true) {

			Wingame.GetComponent <Text>().enabled = true;
			NextLevel.GetComponent <Image>().enabled = true;
			Fon.GetComponent <Image>().enabled = true;

			Pause.GetComponent <Image>().enabled = false;

			// A zero timeScale stops scaled time, pausing gameplay behind the win screen.
			Time.timeScale = 0;

		}
	}
}
