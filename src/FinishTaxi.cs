/*
 * On enable, stores 1 under the PlayerPrefs key named by trigint. On disable, reactivates ludi.
 */
using UnityEngine;

public class FinishTaxi : MonoBehaviour {
    public string trigint;
    private int trigoff;
    public GameObject ludi;
    void OnEnable()
    {
        trigoff = 1;
        PlayerPrefs.SetInt(trigint, trigoff);
        }
    void OnDisable()
    {
        ludi.gameObject.active = true;
}
	// Update is called once per frame
	void Update () {
	}
}
