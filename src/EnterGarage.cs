/*
 * Shows panel while a collider tagged "ismine" is inside this trigger, and hides it when that
 * collider leaves.
 */
using UnityEngine;

public class EnterGarage : MonoBehaviour {
	public GameObject panel;
	
	void OnTriggerEnter(Collider other) {
		if (other.tag == "ismine") {
			panel.gameObject.active = true;
				}
	}
	void OnTriggerExit(Collider other) 
	{
		if (other.tag=="ismine") {
						panel.gameObject.active = false;
				}
	}
}
