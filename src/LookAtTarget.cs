using UnityEngine;

public class LookAtTarget : MonoBehaviour {
	GameObject final;
	// Use this for initialization
	void Start () {
		final = GameObject.Find ("Final");
	}
	
	// Update is called once per frame
	void Update () {
		// Needs a scene object named Final, which is looked up once in Start.
		transform.LookAt (final.transform);
	}
}
