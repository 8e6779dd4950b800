/*
 * Holds the online flag that other scripts read and the RP balance valuta, stored under "valuta"
 * through ObscuredPrefs. Online and Offline switch which garage buttons, arrows and collbutton are
 * visible for each mode.
 */
using UnityEngine;
using CodeStage.AntiCheat.ObscuredTypes;
using UnityEngine.UI;

public class MAIN : MonoBehaviour {
    public bool online;
    
	public int pogoda;
    public GameObject GarageTriggerOnline;
    public GameObject GarageTriggerOffline;
    public GameObject buttonOnline1;
    public GameObject buttonOnline2;
    public GameObject bgarageOnline;
    public GameObject bgarageOffline;
    public ObscuredInt valuta;
    public Text textrp;
	public Text textrp2;
    public GameObject strelOnline;
    public GameObject strelOffline;
    public GameObject collbutton;
    /// <summary>
    /// Online also sets the flag and swaps the two garage triggers.
    /// </summary>
    public void Online() {
        online = true;
        GarageTriggerOnline.gameObject.active = true;
        GarageTriggerOffline.gameObject.active = false;
        bgarageOnline.gameObject.active = true;
        bgarageOffline.gameObject.active = false;
        buttonOnline1.gameObject.active = true;
        buttonOnline2.gameObject.active = true;
        strelOnline.gameObject.active = true;
        strelOffline.gameObject.active = false;
        collbutton.gameObject.active = true;
    }

    public void Offline()
    {
        buttonOnline1.gameObject.active = false;
        buttonOnline2.gameObject.active = false;
        bgarageOnline.gameObject.active = false;
        bgarageOffline.gameObject.active = true;
        strelOnline.gameObject.active = false;
        strelOffline.gameObject.active = true;
        collbutton.gameObject.active = false;
    }

    /// <summary>
    /// Persists the current in-memory valuta, including any changes made to the field since it was
    /// loaded.
    /// </summary>
    public void SaveRP()
    { 
        ObscuredPrefs.SetInt("valuta", valuta);
    }

    /// <summary>
    /// Reloads from storage before displaying, so the labels show the saved value. The two labels
    /// differ only by a space after the colon.
    /// </summary>
    public void obnovitrp()
    {
        valuta = ObscuredPrefs.GetInt("valuta");
		textrp.text = "RP:" + valuta;
		textrp2.text = "RP: " + valuta;
    }

    /// <summary>
    /// Reads, subtracts 5000 and saves in one step, and the result is saved even below zero: 3000
    /// becomes -2000.
    /// </summary>
    public void EnterGarageRP() {
        valuta = ObscuredPrefs.GetInt("valuta");
        valuta = valuta - 5000;
        ObscuredPrefs.SetInt("valuta", valuta);
    }

	// Use this for initialization
	void Start () {


        // Loads the saved balance so valuta holds it before other scripts call into MAIN.
        valuta = ObscuredPrefs.GetInt("valuta");
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
