using UnityEngine;

/// <summary>
/// Door sequence: the car stays kinematic every frame, and after about 1.25 seconds the loading UI
/// and passengers follow rabota.
/// </summary>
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

        carRigidbody.isKinematic=true;

        // This 0.05 second window may span more than one frame, so SpanwUI can run more than once.
        if (time >= 1.25f && time <= 1.3f)
        {
            GameObject.Find("panelzagruz").GetComponent<SpawnUIPrefab>().SpanwUI();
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
