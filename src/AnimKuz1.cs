/*
 * Switches a load between the animated pesok and the static pesstatic. The PlayerPrefs key
 * "pessave" records whether the animation has already finished, so it is not played again later.
 */
using UnityEngine;

public class AnimKuz1 : MonoBehaviour {
    public float timer;
    public GameObject pesok;
    public GameObject pesstatic;
    public Rigidbody carRigidbody;
    public int pessave;
	// Use this for initialization
	void Start () {
        // A missing key reads as 0, so pesstatic starts hidden until staticpes has stored 1.
        pessave = PlayerPrefs.GetInt("pessave");
        if (pessave == 1)
        {
            pesstatic.gameObject.active = true;
        }
        else { pesstatic.gameObject.active = false; }
	}


    public void Zagruz() {
        carRigidbody.isKinematic = true;
        pesok.gameObject.active=true;
        pesstatic.gameObject.active=false;
        pessave=PlayerPrefs.GetInt("pessave");
        // pesok is always shown, but its Animator only starts while "pessave" is 0. After
        // staticpes has saved 1, pesok appears without playing.
        if (pessave == 0)
        {
            pesok.gameObject.GetComponent<Animator>().enabled = true;  
        }
}

    public void staticpes() {
        // Releases the car that Zagruz made kinematic.
        carRigidbody.isKinematic = false;
        pesstatic.gameObject.active=true;
        pesok.gameObject.GetComponent<Animator>().enabled=false;
        pessave = 1;
        PlayerPrefs.SetInt("pessave", pessave);
        pesok.gameObject.active = false;
    }
}
