/*
 * While enabled, keeps the car kinematic every frame and shows camera. 1.25 seconds after
 * enabling, it spawns the panelzagruz UI and shows ludi only if the saved "rabota" is 1. Disabling
 * releases the car, stops dveranim's Animator and hides camera.
 */
using UnityEngine;

public class animdver : MonoBehaviour {
    public float time;
    public GameObject ludi;
    public GameObject dveranim;
    public Rigidbody carRigidbody;
    public SkriptCar skcar;
    public int rabota;
    public GameObject camera;

    void OnEnable()
    {
        // Read once on enable, so a change to "rabota" during the animation is not seen.
        rabota = PlayerPrefs.GetInt("rabota");
        time = 0f;
        camera.gameObject.active = true;
    }

    void OnDisable()
    {
        
        carRigidbody.isKinematic=false;
        dveranim.gameObject.GetComponent<Animator>().enabled = false;
        camera.gameObject.active = false;
    }


    void Update()
    {


        time += Time.deltaTime;

        // Reapplied every frame, so the car stays frozen until OnDisable releases it.
        carRigidbody.isKinematic=true;

        // Runs once, in the frame that passes 1.25 seconds, however long that frame is.
        if (time >= 1.25f && time - Time.deltaTime < 1.25f)
        {
            GameObject.Find("panelzagruz").GetComponent<SpawnUIPrefab>().SpawnUI();
            if ((rabota == 1))
            {
                ludi.gameObject.active = true;
            }
            else
            {
                ludi.gameObject.active = false;
            }
        }


    }
}
