/*
 * Calls main.obnovitrp every frame while this component is active.
 */
using UnityEngine;

public class rpobnov : MonoBehaviour {
	public MAIN main;
	void Update () {
		main.obnovitrp ();
	}
}
