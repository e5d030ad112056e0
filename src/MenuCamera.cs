/*
 * Moves the menu camera along z between four car slots and wraps around at both ends. For each
 * selected car it shows either Play or a lock overlay, depending on whether that car's level is
 * unlocked in PlayerPrefs.
 */
using UnityEngine;
using UnityEngine.UI;

public class MenuCamera : MonoBehaviour {
	public int currcar;
	/// <summary>
	/// Target z for the camera: slots -19, -15, -11 and -7 match currcar 0 to 3.
	/// </summary>
	public float pos = -19;

	public void ChangeLeft () {
		// From the first slot, left wraps to the last (z -7, car 3).
		if (pos == -19) {
			pos = -7;
			currcar = 3;
		} else {
			pos -= 4;
			currcar--;
		}
		CheckLevel ();
	}

	public void ChangeRight () {
		if (pos == -7) {
			pos = -19;
			currcar = 0;
		} else {
			pos += 4;
			currcar++;
		}
		CheckLevel ();
	}
	void CheckLevel (){
		// Keys are set by WinGame; a missing key reads 0, so cars 1 to 3 start locked and car 0
		// never is.
		if (currcar == 1 && PlayerPrefs.GetInt ("2level") == 0) {
			GameObject.Find ("Play").GetComponent<Image> ().enabled = false;
			GameObject.Find ("Fon").GetComponent<Image> ().enabled = true;
			GameObject.Find ("lock").GetComponent<Image> ().enabled = true;
		} else {
			if (currcar == 2 && PlayerPrefs.GetInt ("3level") == 0) {
				GameObject.Find ("Play").GetComponent<Image> ().enabled = false;
				GameObject.Find ("Fon").GetComponent<Image> ().enabled = true;
				GameObject.Find ("lock").GetComponent<Image> ().enabled = true;
			} else {
				if (currcar == 3 && PlayerPrefs.GetInt ("4level") == 0) {
					GameObject.Find ("Play").GetComponent<Image> ().enabled = false;
					GameObject.Find ("Fon").GetComponent<Image> ().enabled = true;
					GameObject.Find ("lock").GetComponent<Image> ().enabled = true;
				} else {
					GameObject.Find ("Play").GetComponent<Image> ().enabled = true;
					GameObject.Find ("Fon").GetComponent<Image> ().enabled = false;
					GameObject.Find ("lock").GetComponent<Image> ().enabled = false;
				}
			}
		}
	}
	public void LoadLevel () {
		// Car 0 loads scene 2 and car 3 loads scene 5.
		Application.LoadLevel(currcar + 2);
	}

    void FixedUpdate () {
	// Each step covers a Time.deltaTime fraction of the remaining distance, easing toward the
	// slot.
	transform.position = Vector3.Lerp (transform.position, new Vector3 (-20.15f, 2.7f, pos), Time.deltaTime);
	}
}
