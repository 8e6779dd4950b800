/*
 * Shows the first child of any "Celtaxi" object while it is inside this trigger and hides it again
 * on exit. active is 1 while one is inside.
 */
using UnityEngine;

public class poiskPass : MonoBehaviour {
    public int active;
    void OnTriggerEnter(Collider other)
    {
        if (other.tag == "Celtaxi") { 
            active = 1;
            // GetChild(0) needs the Celtaxi object to have at least one child.
            other.gameObject.transform.GetChild(0).gameObject.active = true;
           
        }


            }

    void OnTriggerExit(Collider other)
    {

        if (other.gameObject.tag == "Celtaxi")
        {
            active = 0;
            other.gameObject.transform.GetChild(0).gameObject.active = false;


        }
    }
    }
