/*
 * Plays the AirbrakeSound audio each time this component or its object is disabled.
 */
using UnityEngine;

public class Air_brake : MonoBehaviour {
	public AudioSource AirbrakeSound;
	void OnDisable()
	{
		AirbrakeSound.gameObject.GetComponent<AudioSource>().Play();
		
	
	}
}
