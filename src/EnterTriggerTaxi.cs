/*
 * When the local player's object enters (tag "ismine" online, "Player" offline), activates one
 * randomly chosen celOb target, then hides this trigger and poisktaxi.
 */
using UnityEngine;

public class EnterTriggerTaxi : MonoBehaviour {
    public int mycel;
    public GameObject[] celOb;
    public int celtaxi;
    public MAIN main;
    public GameObject poisktaxi;
    void OnTriggerEnter(Collider other)
    {
        if (main.online && (other.tag == "ismine"))
        {

            // Random.Range with int bounds excludes the upper bound, so celtaxi is 0, 1 or 2 and
            // celOb needs at least three entries.
            celtaxi = Random.Range(0, 3);

            if (celtaxi == 0)
            {
                celOb[0].gameObject.active = true;

            }

            if (celtaxi == 1)
            {
                celOb[1].gameObject.active = true;

            }

            if (celtaxi == 2)
            {
                celOb[2].gameObject.active = true;

            }

          // Deactivating this object stops its trigger callbacks, so each activation picks exactly
          // one target.
          this.gameObject.active = false;
          poisktaxi.gameObject.active = false;


        }
        else if (!main.online && (other.tag == "Player"))
        {
            celtaxi = Random.Range(0, 3);

            if (celtaxi == 0)
            {
                celOb[0].gameObject.active = true;

            }

            if (celtaxi == 1)
            {
                celOb[1].gameObject.active = true;

            }

            if (celtaxi == 2)
            {
                celOb[2].gameObject.active = true;

            }

            this.gameObject.active = false;
            poisktaxi.gameObject.active = false;
        }


    }
	}
