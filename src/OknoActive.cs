/*
 * Shows okno for timernas seconds at a time. OnEnable resets the countdown and spawns a UI prefab
 * when tonirovka is set; Update hides okno once the timer reaches zero.
 */
using UnityEngine;

public class OknoActive: MonoBehaviour {
    public GameObject okno;
    public float timernas=3;
    public float timer;
    public SpawnUIPrefab spawnUIprefab;
    public bool tonirovka;
    // Use this for initialization
    void OnEnable () {
    if (tonirovka==true) {
    spawnUIprefab.SpawnUI();
    }
        timer = timernas;
	}
	
	// Update is called once per frame
	void Update () {
        // The countdown only runs while okno is visible.
        if (okno.gameObject.active == true) {
                timer -= Time.deltaTime;
            }
            if (timer <= 0) {
                okno.gameObject.active = false;
                // Resetting to timernas gives the next showing the full time.
                timer = timernas;
            }
	}
}
