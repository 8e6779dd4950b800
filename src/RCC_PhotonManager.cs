using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using ExitGames.Client.Photon;

public class RCC_PhotonManager : MonoBehaviour {

	//	PHOTON SERVER NAME. SET THIS TO YOUR OWN.
	//	YOU CAN CREATE AND HOST THE SERVER FOR FREE!
	//	GO TO EXITGAMES.COM WEBSITE FOR MORE INFORMATION.
	public string AppID = string.Empty;
	public string AppVersion = "1.0";
	public int Port = 5055;
	public RCC_PhotonDemo rccpdemo;
	public GameObject chat;
	public InputField playerName;
	public InputField roomName;
	public string mode;
	public RectTransform contentPanel;
	public GameObject sampleButton;

	//	Text of connection status bar in UI.
	public Text _status;
	public GameObject panel_photon;

	//	Name of the room.
	public string room = "Room";
	public Text nameT;
	public GameObject panelcrR;
	public byte maxP;
	public GameObject pb2;
	public GameObject pb6;
	public GameObject pb10;
	public int pogodaR;
	public string IP1;
	public string IP2;
	public string IP3;
	public string IP4;
	public string nick;

	public Text serverinfo;
	public Text texterror2;
	void Start () {
		// Random.Range excludes its int maximum, giving Room1 to Room999.
		room = "Room" + Random.Range(1, 1000);
		// The default of 6 matches the pb6 indicator shown below.
		maxP = 6;
		pb2.gameObject.active = false;
		pb6.gameObject.active = true;
		pb10.gameObject.active = false;
		pogodaR = PlayerPrefs.GetInt ("pogodaR");
		// This string becomes the room's "mode" property in Create_Room2.
		mode = pogodaR.ToString ();
		nameT.text = "Player" + Random.Range(1, 1000);
		// The network name stays "Player" even though a random name is displayed, unless a saved
		// nickname replaces both.
		PhotonNetwork.playerName = "Player";
		nick = PlayerPrefs.GetString ("nickname");

		if (nick != string.Empty) {
			PhotonNetwork.playerName = PlayerPrefs.GetString ("nickname");
			nameT.text = PlayerPrefs.GetString ("nickname");
		}

	}
	public void ConnectToServer1()
	{
		print("Подключение к серверу");
		_status.text = "Подключение к серверу №1";
		PhotonNetwork.ConnectToMaster(IP1, Port, AppID, AppVersion);
	}
	public void ConnectToServer2()
	{
		print("Подключение к серверу");
		_status.text = "Подключение к серверу №2";
		PhotonNetwork.ConnectToMaster(IP2, Port, AppID, AppVersion);
	}
	public void ConnectToServer3()
	{
		print("Подключение к серверу");
		_status.text = "Подключение к серверу №3";
		PhotonNetwork.ConnectToMaster(IP3, Port, AppID, AppVersion);
	}
	public void ConnectToServer4()
	{
		print("Подключение к серверу");
		_status.text = "Подключение к серверу №4";
		PhotonNetwork.ConnectToMaster(IP4, Port, AppID, AppVersion);
	}


	public void p2() {
		maxP = 2;
		pb2.gameObject.active = true;
		pb6.gameObject.active = false;
		pb10.gameObject.active = false;
	}
	public void p6() {
		maxP = 6;
		pb2.gameObject.active = false;
		pb6.gameObject.active = true;
		pb10.gameObject.active = false;
	}
	public void p10() {
		maxP = 10;
		pb2.gameObject.active = false;
		pb6.gameObject.active = false;
		pb10.gameObject.active = true;
	}
	/// <summary>
	/// Only maxP changes here, so whichever indicator was shown before stays visible.
	/// </summary>
	public void p20() {
		maxP = 20;
	}
	public void romlist(){
		// "/100" is fixed text, not a value read from the server.
		serverinfo.text = "(" + PhotonNetwork.countOfPlayers + "/100)";
		foreach (Transform oldbutton in contentPanel)
		{
			Destroy(oldbutton.gameObject);
		}
		foreach (RoomInfo game in PhotonNetwork.GetRoomList())
		{
			// Runs exactly once per room.
			for(int i = 0; i < 1; i++)
			{

				// Buttons are appended to contentPanel, after those of the earlier call were removed
				// above.
				GameObject newbutton = Instantiate(sampleButton);
				newbutton.GetComponentInChildren<Text>().text = game.name;
				newbutton.GetComponent<sozdanie_comnati> ().name = game.name;
				newbutton.GetComponent<sozdanie_comnati> ().roomCString = game.playerCount + "/" + game.maxPlayers;
				// This cast reads a string "mode" value, which is what Create_Room2 stores.
				newbutton.GetComponent<sozdanie_comnati> ().regimString = (string)(game.CustomProperties ["mode"]);

				newbutton.transform.SetParent(contentPanel, false);

			}
		}

	}


	//	Setting room's name.
	public void SetRoomName( string roomName ){

		room = roomName;

	}

	public void Create_Room2() {
		ExitGames.Client.Photon.Hashtable expectedCustomRoomProperties = new ExitGames.Client.Photon.Hashtable { { "mode", mode} };
		// Listing "mode" here makes it appear in GetRoomList results, which romlist reads.
		string[] roomPropsInLobby = {"mode"};
		RoomOptions roomOptions = new RoomOptions()
		{IsVisible = true, IsOpen = true, maxPlayers = maxP, CustomRoomPropertiesForLobby = roomPropsInLobby, CustomRoomProperties = expectedCustomRoomProperties}; 
		PhotonNetwork.CreateRoom(room, roomOptions, TypedLobby.Default);
		print("Создаём комнату и подключаемся к ней");

		roomName.gameObject.SetActive (false);
	}
		

	//	Disconnecting from server.
	public void Disconnect(){

		PhotonNetwork.Disconnect ();

	}


	//	Setting player's name.
	public void SetPlayerName(string name){
		PhotonNetwork.playerName = name;
		// Start restores this saved nickname in later sessions.
		PlayerPrefs.SetString ("nickname", name);
		chat.SetActive (true);
		nameT.text = name;
		playerName.gameObject.SetActive (false);
	}



	//	Ingame UI will modify connection bar's text by calling this function.
	void OnConnectedToPhoton()
	{
		
		_status.text = "Вы подключены к серверу";

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnDisconnectedFromPhoton()
	{

		_status.text = "Вы не подключены к серверу или подключение было прервано";
		_status.color = new Color (255, 0, 0);
		texterror2.text = "Подключение было прервано";
		texterror2.gameObject.active = true;

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnFailedToConnectToPhoton(StatusCode status)
	{

		_status.text = "Невозможно подключиться к серверу: " + status;
		_status.color = new Color (255, 0, 0);

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnJoinedLobby()
	{

		_status.text = ("Вы подключены к лобби");
		panelcrR.gameObject.active = true;

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnCreatedRoom()
	{

		_status.text = "Комната создана";

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnJoinedRoom()
	{

		_status.text = "Вы вошли в комнату";
		// PhotonNetwork.Instantiate needs a joined room, so the online car is spawned only from
		// here.
		rccpdemo.GetComponent<RCC_PhotonDemo> ().SpawnOnline ();
		panel_photon.gameObject.active = false;

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnLeftRoom()
	{

		_status.text = "Вы покинули комнату";

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnPhotonCreateRoomFailed()
	{

		_status.text = "Не удалось создать комнату";
		_status.color = new Color (255, 0, 0);

	}

	//	Ingame UI will modify connection bar's text by calling this function.
	void OnPhotonJoinRoomFailed()
	{

		_status.text = "Не удалось войти в комнату. Комнаты не существует или она заполнена";
		_status.color = new Color (255, 0, 0);

	}

}
