/*
 * Calls SkriptEks.EnterT when an object tagged "Kuzov" enters this trigger. That object must be on
 * layer "Carismine" when MAIN is online, or on layer "Car" when offline.
 */
using UnityEngine;

public class EkskOn : MonoBehaviour {
    public SkriptEks ske;
    public MAIN mains;
    void OnTriggerEnter(Collider other) {

        if ((other.tag == "Kuzov") && (other.gameObject.layer == LayerMask.NameToLayer("Carismine") && mains.online) || (other.tag == "Kuzov") && (other.gameObject.layer == LayerMask.NameToLayer("Car") && !(mains.online)))
        {     
                ske.EnterT();     
        }
    }
}
