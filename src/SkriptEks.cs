/*
 * EnterT shows panel and swaps eks for eksOn. About 63 seconds later Update swaps them back.
 */
using UnityEngine;

public class SkriptEks: MonoBehaviour {
    public GameObject eks;
    public GameObject eksOn;
    public float time;
    public GameObject panel;
    public JobGlobal jg;
    public void EnterT()
    {
        panel.gameObject.active = true;
        time = 63;
        eksOn.gameObject.active = true;
        eks.gameObject.active = false;
    }
	// Update is called once per frame
	void Update () {
        time -= Time.deltaTime;
        // Once time drops to zero, this swap repeats every frame until EnterT resets time. panel
        // is left visible.
        if (time <= 0)
        {
            eksOn.gameObject.active = false;
            eks.gameObject.active = true;
        }
	}
}
