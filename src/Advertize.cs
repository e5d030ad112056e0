/*
 * Calls UserAdvertise.Init when this component starts in its scene.
 */
using UnityEngine;

public class Advertize : MonoBehaviour

{
	void Start ()
	{
		UserAdvertise.Init ();
	}
}
