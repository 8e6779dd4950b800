/*
 * One entry in a room list. It destroys itself after 10 seconds, shows its player-count text, and
 * marks its mode with v1, v2 or v3. A click joins the Photon room named after this GameObject.
 */
using UnityEngine;
using UnityEngine.UI;

public class sozdanie_comnati : MonoBehaviour {

	public Button klik;
	public string modes;
	public int pogoda;
	public Text roomC;
	public string roomCString;
	public string regimString;
	public GameObject v1;
	public GameObject v2;
	public GameObject v3;



	void Start () {
		Destroy (gameObject, 10);
		roomC.text = roomCString;
		// An entry whose player count shows "2/2" is removed at once.
		if (roomC.text.IndexOf("2/2")!=-1)
			Destroy (gameObject);
		if (klik != null)
			klik.onClick.AddListener(JoinRoom);
		// int.Parse throws on a non-numeric regimString and stops Start here; values other than 0,
		// 1 and 2 show no marker.
		if ((int.Parse (regimString)) == 0)
			v1.gameObject.active = true;
					if ((int.Parse (regimString)) == 1)
						v2.gameObject.active = true;
					if ((int.Parse (regimString)) == 2)
						v3.gameObject.active = true;
				}
	public void JoinRoom ()
	{
		// Before joining, the parsed mode is passed to the pogoda component on the object named
		// "MAIN", and Rregim is called on it.
		GameObject.Find("MAIN").GetComponent<pogoda>().pogodaR=int.Parse (regimString);
		GameObject.Find("MAIN").GetComponent<pogoda>().Rregim();
		PhotonNetwork.JoinRoom (name);

	}

}
