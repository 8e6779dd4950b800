/*
 * Shows panel when any collider not tagged "Taxipoisk" enters this trigger, and hides it when such
 * a collider leaves.
 */
using UnityEngine;

public class EnterGarageOffline : Photon.MonoBehaviour {
	public GameObject panel;
	
	void OnTriggerEnter(Collider other) {
		if (other.tag != "Taxipoisk") {
			panel.gameObject.active = true;
		}
	}
	void OnTriggerExit(Collider other) 
	{
		if (other.tag!="Taxipoisk") {
			panel.gameObject.active = false;
		}
	}
}
