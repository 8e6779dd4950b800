/*
 * Destroys any object tagged Player that enters this trigger collider.
 */
using UnityEngine;

public class EnterCarOffTrigger : MonoBehaviour {

	void OnTriggerEnter(Collider other) {
		if (other.gameObject.tag.Equals("Player")) {
					Destroy(other.gameObject);
				}
	}
}
