/*
 * When this object is disabled, turns off the Animator on kuzov and hides pesokstatic.
 */
using UnityEngine;

public class Kuzpesanim : MonoBehaviour {
    public GameObject pesokstatic;
    public GameObject kuzov;
    void OnDisable()
    {
        kuzov.gameObject.GetComponent<Animator>().enabled = false;
        pesokstatic.gameObject.active = false;
        }
	}
