/*
 * Hides okno after timernas seconds in the same way as OknoActive. Each expiry also sets
 * act.status to 0 and increments kick.
 */
using UnityEngine;

public class OknoActive1: MonoBehaviour {
    public GameObject okno;
    public float timernas=3;
    public float timer;
    public SpawnUIPrefab spawnUIprefab;
    public bool tonirovka;
    public activeicon act;
    public RCC_PhotonManager Net;
    public int kick;
    public GameObject error;
    // Use this for initialization
    void OnEnable () {
    if (tonirovka==true) {
    spawnUIprefab.SpawnUI();
    }
        timer = timernas;
	}
	
	// Update is called once per frame
	void Update () {
    // While kick equals exactly 10, every Update calls Net.Disconnect and shows error. The tenth
    // expiry of the timer brings kick to 10.
    if(kick==10)
    {
    Net.Disconnect();
    error.gameObject.active = true;
    }
        if (okno.gameObject.active == true) {
                timer -= Time.deltaTime;
            }
            if (timer <= 0) {
                // Counted once per expiry, because the timer is reset to timernas straight after.
                kick=kick+1;
                act.status=0;
                okno.gameObject.active = false;
                timer = timernas;
            }
	}
}
