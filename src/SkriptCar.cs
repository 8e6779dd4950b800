/*
 * Per-car behaviour. Start applies the saved paint texture, turns off networking parts when MAIN
 * is offline, and tints the dirt materials by the weather value pogodaR. For the car the player
 * controls (rcc3.canControl), Start also restores the job state saved under "rabota" through
 * JobGlobal on the MAIN object. Trigger callbacks then start and finish jobs, refuel at
 * "Zapravka", repaint in "garage" and change car-to-car collisions and go's TextMesh colour around
 * "baza". Jobs, collision settings and loading the colour from PlayerPrefs require canControl;
 * refuelling, label colours and repainting from the Color field run for any car.
 */
using UnityEngine;

public class SkriptCar : MonoBehaviour {
    public bool mainS;
    public RCC_PhotonNetwork rccP;
    public RCC_CarControllerV3 rcc3;
    public GameObject go;
    int garage;
    public Texture[] texcar;
    public Material matcar;
    public GameObject mcar;
    /// <summary>
    /// PlayerPrefs key holding this model's colour index.
    /// </summary>
    public string colorS;
    /// <summary>
    /// Index used by Colorup: 0–5 select texcar, and 0–4 select texcar2 when dopTexture is set.
    /// Other values leave the textures as they are.
    /// </summary>
    public int Color;
    /// <summary>
    /// When true, mdetal needs at least two renderers and texcar2 supplies their textures.
    /// </summary>
    public bool dopTexture;
    public Texture[] texcar2;
    public Material matdetal;
    public Material matdetal2;
    public GameObject[] mdetal;
    /// <summary>
    /// Written to JobGlobal.spawn before every SpawnJob call.
    /// </summary>
    public int carint;
    /// <summary>
    /// 1 after RabotaStart, 0 after RabotaSpawn or RabotaOtmena; mirrored to PlayerPrefs "rabota".
    /// </summary>
    public int rabota;
    /// <summary>
    /// Follows rabota. When gruzis is true, gruzO is shown while gruz is 1 and hidden while it is
    /// 0.
    /// </summary>
    public int gruz;
    public bool gruzis;
    public GameObject gruzO;
    public GameObject kuzov;
    /// <summary>
    /// When true, FinishJobTrigger only counts at rcc3.speed of 20 or less.
    /// </summary>
    public bool speedTrigger;
    public GameObject dv1;
    public GameObject dv2;
    /// <summary>
    /// Setting a Material's colour changes every renderer that uses it, not only this car.
    /// </summary>
    public Material[] matdirt;
    public GameObject zvukzapravka;
    public bool taxi;
    public GameObject avar;
    public bool VIP;
    public int green;
	// Use this for initialization
	void Start () {
        // Renderer.material returns a per-renderer instance, so Colorup repaints only this car's
        // body.
        matcar = mcar.GetComponent<Renderer>().material;
        if (dopTexture == true) {
            matdetal = mdetal[0].GetComponent<Renderer>().material;
            matdetal2 = mdetal[1].GetComponent<Renderer>().material;
        }
        // Colorup needs matcar, and matdetal when dopTexture is set, so it must come after those
        // assignments.
        Colorup();
        mainS = GameObject.Find("MAIN").GetComponent<MAIN>().online;
        // Offline, go, rccP and this car's LOD are turned off.
        if (mainS == false )
        {
            go.gameObject.active = false;
            rccP.enabled = false;
            gameObject.GetComponent<LOD>().enabled = false;
        }

        // Weather 1 swaps dv1 for dv2 and sets the dirt to opaque dark grey (0.15). Weather 2 uses
        // a lighter grey (0.58), and weather 0 hides it.
        if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 1)
        {        
            dv1.gameObject.active = false;
            dv2.gameObject.active = true;
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.15f, 0.15f, 0.15f, 1f);
            }
        }


        if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 2)
        {
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(0.58f, 0.58f, 0.58f, 1f);
            }
        }

        if (GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR == 0)
        {
            for (int i = 0; i < matdirt.Length; i++)
            {
                // Every material keeps its RGB and has alpha set to 0, which hides the dirt.
                matdirt[i].color = new Color(matdirt[i].color.r, matdirt[i].color.g, matdirt[i].color.b, 0f);
            }
        }

        // Runs after the weather block and overrides it. For the controlled car when
        // RCC_PhotonDemo.garage is 1, it cancels any job, fills Benzin to Bak, restores dv1 and
        // hides the dirt.
        if ((rcc3.canControl) && (GameObject.Find("RCCCanvasGame").GetComponent<RCC_PhotonDemo>().garage==1))
        {
            RabotaOtmena();
            rcc3.Benzin = rcc3.Bak;
            dv1.gameObject.active = true;
            dv2.gameObject.active = false;
            for (int i = 0; i < matdirt.Length; i++)
            {
                matdirt[i].color = new Color(matdirt[i].color.r, matdirt[i].color.g, matdirt[i].color.b, 0f);
            }
        }

        if (rcc3.canControl)
        {
            // CollisionOnOff stores 1 in "green" when the player turned collisions off.
            green = PlayerPrefs.GetInt("green");
            if (green == 1)
            {
                Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), true);
            }
            // A missing key reads as 0, so a first run spawns a job. Value 1 spawns the job, calls
            // SpawnCel and shows gruzO; any other value does nothing. Both branches write the
            // value they read back unchanged.
            rabota = PlayerPrefs.GetInt("rabota");
            if (rabota == 0)
            {

                GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();
                gruz = 0;
                if (gruzis)
                {
                    gruzO.gameObject.active = false;
                }

                PlayerPrefs.SetInt("rabota", rabota);
            }

            if (rabota == 1)
            {

                GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();

                GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnCel();
                gruz = 1;
                if (gruzis)
                {
                    gruzO.gameObject.active = true;
                }

                PlayerPrefs.SetInt("rabota", rabota);
            }
        }
	}
 
    /// <summary>
    /// Spawns a new job for carint, clears gruz and saves rabota 0. OnTriggerEnter calls it on
    /// FinishJobTrigger, followed by rp_plus.
    /// </summary>
    public void RabotaSpawn()
    {

        GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();
        gruz = 0;
        if (gruzis)
        {
            gruzO.gameObject.active = false;
        }

        rabota = 0;
        PlayerPrefs.SetInt("rabota", rabota);
    }

    /// <summary>
    /// Like the restore path in Start, but calls SpawnCelPanel instead of SpawnCel, and sets rabota
    /// to 1 before saving it.
    /// </summary>
    public void RabotaStart()
    {

        GameObject.Find("MAIN").GetComponent<JobGlobal>().spawn = carint;
        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnJob();

        GameObject.Find("MAIN").GetComponent<JobGlobal>().SpawnCelPanel();
        gruz = 1;
        if (gruzis)
        {
            gruzO.gameObject.active = true;
        }

        rabota = 1;
        PlayerPrefs.SetInt("rabota", rabota);

    }
    public void rp_plus()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().RP();
    }
    /// <summary>
    /// Cancels through JobGlobal.rabotaotmena without spawning a new job, then saves rabota 0.
    /// </summary>
    public void RabotaOtmena()
    {
        GameObject.Find("MAIN").GetComponent<JobGlobal>().rabotaotmena();
        gruz = 0;
        if (gruzis)
        {
            gruzO.gameObject.active = false;
        }

        rabota = 0;
        PlayerPrefs.SetInt("rabota", rabota);

    }

    void OnTriggerEnter(Collider other)
    {
        // Entering StartJobTrigger restarts the job each time. Taxi cars also start kuzov's
        // Animator.
        if (other.tag == "StartJobTrigger" && rcc3.canControl)
        {
                RabotaStart();
                if (taxi)
                {
                    kuzov.gameObject.GetComponent<Animator>().enabled = true;  
                }          
        }

        // && binds tighter than ||, so this means FinishJobTrigger on the controlled car, where
        // either speedTrigger is false or speed is at most 20. With speedTrigger true, speed 35
        // does not finish the job and speed 15 does.
        if (other.tag == "FinishJobTrigger" && rcc3.canControl && rcc3.speed <= 20 && speedTrigger || other.tag == "FinishJobTrigger" && rcc3.canControl && !speedTrigger)
        {
            RabotaSpawn();
                rp_plus();
                if (gruzis)
                {
                    kuzov.gameObject.GetComponent<Animator>().enabled = true;
                }
        }

      // Inside baza, the controlled car stops colliding between layers Car and Carismine.
      if (other.tag == "baza" && rcc3.canControl)
         {
              Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), true);
                go.gameObject.GetComponent<TextMesh>().color = new Color(0, 1, 0, 0.4f);
                if (VIP) {
                    go.gameObject.GetComponent<TextMesh>().color = new Color(1, 0, 0, 0.4f);
                }
         }

        // Runs for every car, so labels on other cars also turn translucent green, or translucent
        // red for VIP.
        if (other.tag == "baza")
        {
            go.gameObject.GetComponent<TextMesh>().color = new Color(0, 1, 0, 0.4f);
            if (VIP)
            {
                go.gameObject.GetComponent<TextMesh>().color = new Color(1, 0, 0, 0.4f);
            }
        }


        
    }

    /// <summary>
    /// Called on each physics step while inside a trigger, where Time.deltaTime is the fixed step.
    /// Staying in Zapravka therefore adds about 1 Benzin per second until it reaches Bak, and
    /// garage repaints each step.
    /// </summary>
    void OnTriggerStay(Collider other) {
        if (other.tag == "garage")
            Colorup();

        if (other.tag == "Zapravka")
        {
            if (rcc3.Benzin < rcc3.Bak)
            {
                rcc3.Benzin = rcc3.Benzin + Time.deltaTime;
                zvukzapravka.gameObject.active = true;
            }
            else {
                zvukzapravka.gameObject.active = false;
            }
        }
        else
        {
            // Any trigger other than Zapravka that the car stays in turns the refuel sound off.
            zvukzapravka.gameObject.active = false;
        }
    }

    void OnTriggerExit(Collider other)
    {
        if (other.tag == "Zapravka")
        {
            zvukzapravka.gameObject.active = false;
        }

        if (other.tag == "baza" && rcc3.canControl)
        {
            // Re-enables Car/Carismine collisions for the controlled car, whatever "green" was set
            // to in Start.
            Physics.IgnoreLayerCollision(LayerMask.NameToLayer("Car"), LayerMask.NameToLayer("Carismine"), false);
        }
        if (other.tag == "baza")
        {
            // Restores opaque white, or opaque red for VIP.
            go.gameObject.GetComponent<TextMesh>().color = new Color(1, 1, 1, 1);
            if (VIP)
            {
                go.gameObject.GetComponent<TextMesh>().color = new Color(1, 0, 0, 1);
            }
        }

    }


    /// <summary>
    /// The controlled car reads its index from PlayerPrefs colorS, where a missing key gives 0.
    /// Other cars keep whatever Color already holds. For example, Color 3 puts texcar[3] on the
    /// body and, with dopTexture, texcar2[3] on both detail materials.
    /// </summary>
    public void Colorup()
    {
        if (rcc3.canControl)
        {
            Color = PlayerPrefs.GetInt(colorS);
        }
         
     if (Color == 0)
    {
        matcar.SetTexture("_MainTex", texcar[0]);
    }
     if (Color == 1)
       {
            matcar.SetTexture("_MainTex", texcar[1]);
        }
     if (Color == 2)
      {
            matcar.SetTexture("_MainTex", texcar[2]);
      }
    if (Color == 3)
    {
        matcar.SetTexture("_MainTex", texcar[3]);
    }
     if (Color == 4)
      {
            matcar.SetTexture("_MainTex", texcar[4]);
      }
    if (Color == 5)
    {
        matcar.SetTexture("_MainTex", texcar[5]);
    }

      // Only indices 0–4 set detail textures. At index 5 the details keep their previous texture.
      if (dopTexture == true && Color == 0)
      {
          matdetal.SetTexture("_MainTex", texcar2[0]);
          matdetal2.SetTexture("_MainTex", texcar2[0]);
      }
        if (dopTexture == true && Color == 1)
        {
            matdetal.SetTexture("_MainTex", texcar2[1]);
            matdetal2.SetTexture("_MainTex", texcar2[1]);
        }
        if (dopTexture == true && Color == 2)
        {
            matdetal.SetTexture("_MainTex", texcar2[2]);
            matdetal2.SetTexture("_MainTex", texcar2[2]);
        }
        if (dopTexture == true && Color == 3)
        {
            matdetal.SetTexture("_MainTex", texcar2[3]);
            matdetal2.SetTexture("_MainTex", texcar2[3]);
        }
        if (dopTexture == true && Color == 4)
        {
            matdetal.SetTexture("_MainTex", texcar2[4]);
            matdetal2.SetTexture("_MainTex", texcar2[4]);
        }
    }
}
