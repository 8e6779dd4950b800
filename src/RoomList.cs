/*
 * Calls menu.romlist at once, again after 3 seconds, then every 10 seconds.
 */
using UnityEngine;
using System.Collections;

public class RoomList : MonoBehaviour {
	public RCC_PhotonManager menu;
	private bool readynow = true;
	public int t=3;
	
	// Update is called once per frame
	void Update () {
		// readynow stays false while MakeBox waits, so Update starts only one coroutine at a time
		// and not one per frame.
		if (readynow)
			StartCoroutine (MakeBox());
	}

	IEnumerator MakeBox()
	{
		readynow = false;
		menu.romlist ();

		yield return new WaitForSeconds (t);
		t = 10;
		readynow = true;
	}

}
