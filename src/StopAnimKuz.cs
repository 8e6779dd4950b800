/*
 * Calls AnimKuz1.staticpes when this object is disabled, so the car is released and the static
 * load is saved.
 */
using UnityEngine;

public class StopAnimKuz : MonoBehaviour {
    public AnimKuz1 anims;
	void OnDisable () {
        anims.staticpes();	
	}

}
