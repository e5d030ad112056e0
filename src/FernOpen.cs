/*
 * Fires the fern's Open animation trigger when something enters, Close when it leaves.
 */
using UnityEngine;

public class FernOpen : MonoBehaviour {
		public Animator fern;
	void OnTriggerEnter () {
			fern.SetTrigger ("Open");
	}
		void OnTriggerExit(){
			fern.SetTrigger ("Close");
		}
}
