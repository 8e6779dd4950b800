/*
 * When enabled, freezes the car and spawns the panelzagruz UI. When disabled, unfreezes it, sets
 * dveranim's "Samples" parameter to 0 and stops its Animator.
 */
using UnityEngine;

public class animtaxi : MonoBehaviour {
    public float time;
    public GameObject dveranim;
    public Rigidbody carRigidbody;
    void OnEnable() {
        carRigidbody.isKinematic = true;
        GameObject.Find("panelzagruz").GetComponent<SpawnUIPrefab>().SpawnUI();
        
    }

    void OnDisable()
    {
        carRigidbody.isKinematic = false;
        dveranim.gameObject.GetComponent<Animator>().SetFloat("Samples", 0f);
        dveranim.gameObject.GetComponent<Animator>().enabled = false;
    }
}
