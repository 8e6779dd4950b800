/*
 * Each frame, disables the car controller, wheel colliders and phot when the main camera is at
 * least dist units away, and re-enables them when it is closer.
 */
using UnityEngine;

public class LOD : MonoBehaviour {
    public GameObject Cam;
    public float CamDist;
    public RCC_PhotonNetwork phot;
    public RCC_CarControllerV3 rcc3;
    public int dist;
    public GameObject wheelcolliders;
    public float timer;
	// Use this for initialization
	void Start () {
        // Camera.main must exist when Start runs; Cam is then kept and is not looked up again.
        Cam = Camera.main.gameObject;	
	}
	
	// Update is called once per frame
	void Update () {
        CamDist = Vector3.Distance(Cam.transform.position, gameObject.transform.position);
        if (CamDist >= dist)
        {
            rcc3.enabled = false;
            wheelcolliders.gameObject.active = false;
            phot.enabled = false;


        }
        else {
            rcc3.enabled = true;
            wheelcolliders.gameObject.active = true;
            phot.enabled = true;
        }

        timer += Time.deltaTime;

        // phot is re-enabled every 5 seconds. When the car is far, the next Update's distance
        // check turns it off again, so it stays on for about one frame.
        if (timer >= 5)
        {
            timer = 0;
            phot.enabled = true;
        }
	}
}
