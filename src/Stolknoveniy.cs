/*
 * Declares a component whose Start and Update methods are both empty.
 */
using UnityEngine;

public class Stolknoveniy : MonoBehaviour {

	void Start () {
	
	}

	void Update () {
	
	}
}
