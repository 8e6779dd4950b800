/*
 * Shows room status with Photon: every 3 seconds it updates the ping and player-count texts and
 * sends a buffered updateName RPC to all, whose handler rebuilds the name list from
 * PhotonNetwork.playerList. ON forces a refresh on the next frame.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Text;

public class SpisokOnline : MonoBehaviour {

	public Text m_Text;

	public RCC_PhotonManager NM;

	public Text pingT;

	public Text maxplayer;

	public float Timer = 3;

	void Start () {

		GetComponent<PhotonView> ().RPC ("updateName",PhotonTargets.AllBuffered,PhotonNetwork.playerName);

		Debug.Log (PhotonNetwork.countOfPlayersOnMaster);
	}

	public void ON() {
		Timer = 0;
	}

	void Update () {

		Timer -= Time.deltaTime;
		if(Timer<=0) {
			pingT.text = "Ping: "+PhotonNetwork.GetPing ();

			maxplayer.text = "Players: "+PhotonNetwork.playerList.Length+"/"+PhotonNetwork.room.maxPlayers;

			GetComponent<PhotonView> ().RPC ("updateName",PhotonTargets.AllBuffered,PhotonNetwork.playerName);

			Debug.Log (PhotonNetwork.countOfPlayersOnMaster);
			Timer = 3;
		}
	
	}

	/// <summary>
	/// Lists every player's name, one per line; the name argument is not used.
	/// </summary>
	[PunRPC]
	public void updateName(string name){
		
		StringBuilder _str = new StringBuilder ();
		
		foreach (var player in PhotonNetwork.playerList) {
			_str.Append (player.name + "\n");
		}
		
		m_Text.text = _str.ToString ();
	}
}
