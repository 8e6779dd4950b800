/*
 * Hides trigger permanently once the local player enters. The PlayerPrefs key named by magint is
 * set to 1, and Start hides trigger again on later loads.
 */
using UnityEngine;

public class magEnter : MonoBehaviour {
    public GameObject trigger;
    public MAIN main;
    public string magint;
    private int magoff;
    // Use this for initialization
    void Start () {
        magoff= PlayerPrefs.GetInt(magint);
        if (magoff == 1)
        {
            trigger.gameObject.active = false;
        }
	}
	
    void OnTriggerEnter(Collider other)
    {
        // Online, only the object tagged "ismine" counts; offline, only "Player". Both paths do
        // the same thing.
        if (main.online && (other.tag == "ismine"))
        {
            trigger.gameObject.active = false;
            magoff = 1;
            PlayerPrefs.SetInt(magint, magoff);
        }
        else if (!main.online && (other.tag == "Player"))
        {
            trigger.gameObject.active = false;
            magoff = 1;
            PlayerPrefs.SetInt(magint, magoff);
        }

    }
	}
