/*
 * Starts the AnimKuz1 load through Zagruz when this collider enters a trigger tagged
 * "StartJobTrigger".
 */
using UnityEngine;

public class KuzovTrigger : MonoBehaviour {
    public AnimKuz1 anims;
	void OnTriggerEnter(Collider other)
    {   if (other.tag == "StartJobTrigger")
       {
         anims.Zagruz();
       }
    }
}
