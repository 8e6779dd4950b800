using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class OnlineTests
{
	static RCC_PhotonManager Net { get { return Play.Get<RCC_PhotonManager>(); } }

	static RoomOptions Options(byte max, string mode)
	{
		var options = new RoomOptions { maxPlayers = max, CustomRoomPropertiesForLobby = new[] { "mode" } };
		options.CustomRoomProperties["mode"] = mode;
		return options;
	}

	[Fact]
	public void ConnectsToTheServerOrReportsAFailedConnection()
	{
		Play.Fresh();
		RCC_PhotonManager net = Net;
		net.ConnectToServer2();
		Assert.Equal("Вы подключены к лобби", net._status.text);
		Assert.True(net.panelcrR.activeSelf);
		Assert.Equal(1, PhotonNetwork.countOfPlayersOnMaster);
		net.Disconnect();
		Assert.Equal("Вы не подключены к серверу или подключение было прервано", net._status.text);
		Assert.True(net.texterror2.gameObject.activeSelf);
		Assert.Equal(0, PhotonNetwork.countOfPlayers);
		net.IP1 = "server.example";
		net.ConnectToServer1();
		Assert.StartsWith("Невозможно подключиться к серверу: ", net._status.text);
		Assert.Equal(1f, net._status.color.a);
		Assert.False(PhotonNetwork.connectedAndReady);
	}

	[Fact]
	public void PlayerNameIsSavedAndRestoredAndRoomSizesLightTheirIndicator()
	{
		Play.Fresh();
		Assert.Equal("Player", PhotonNetwork.playerName);
		Assert.StartsWith("Player", Net.nameT.text);
		Net.SetPlayerName("Ivan");
		Assert.True(Net.chat.activeSelf && !Net.playerName.gameObject.activeSelf);
		Play.Reload();
		Assert.Equal("Ivan", PhotonNetwork.playerName);
		Assert.Equal("Ivan", Net.nameT.text);

		RCC_PhotonManager net = Net;
		Assert.True(net.maxP == 6 && net.pb6.activeSelf);
		net.p2();
		Assert.True(net.maxP == 2 && net.pb2.activeSelf && !net.pb6.activeSelf);
		net.p10();
		Assert.True(net.maxP == 10 && net.pb10.activeSelf && !net.pb2.activeSelf);
		net.p20();
		Assert.True(net.maxP == 20 && net.pb10.activeSelf);
		net.p6();
		Assert.True(net.maxP == 6 && net.pb6.activeSelf && !net.pb10.activeSelf);
	}

	[Fact]
	public void CreatedRoomCarriesTheWeatherModeAndSpawnsTheCarOnline()
	{
		Play.Fresh();
		Play.Get<pogoda>().SnowSet();
		Play.Reload();
		RCC_PhotonManager net = Net;
		net.ConnectToServer1();
		net.p10();
		net.Create_Room2();
		Assert.Equal("Вы вошли в комнату", net._status.text);
		Assert.False(net.panel_photon.activeSelf || net.roomName.gameObject.activeSelf);
		Assert.Equal(10, PhotonNetwork.room.maxPlayers);
		Assert.Equal("2", PhotonServer.rooms.Single().options.CustomRoomProperties["mode"]);
		GameObject car = GameScene.PlayerCar();
		Assert.NotNull(car.GetComponent<PhotonView>());
		RCC_PhotonDemo demo = Play.Get<RCC_PhotonDemo>();
		Assert.True(demo.delcartrigger.activeSelf && demo.panel.activeSelf && demo.camera.activeSelf);
		Assert.Same(car.transform, Play.Get<RCC_Camera>().playerCar);

		PhotonServer.Connect("Olga");
		PhotonServer.CreateRoom("Olga", "Taken", Options(6, "0"));
		net.Disconnect();
		Assert.DoesNotContain(PhotonServer.rooms, r => r.name == net.room);
		net.ConnectToServer1();
		net.SetRoomName("Taken");
		net.Create_Room2();
		Assert.Equal("Не удалось создать комнату", net._status.text);
	}

	[Fact]
	public void RoomListShowsEachRoomWithItsCountAndModeAndAClickJoinsIt()
	{
		Play.Fresh();
		PhotonServer.Connect("Olga");
		PhotonServer.CreateRoom("Olga", "Rainy", Options(6, "1"));
		PhotonServer.Connect("Petr");
		PhotonServer.CreateRoom("Petr", "Duel", Options(2, "0"));
		PhotonServer.Connect("Anna");
		PhotonServer.JoinRoom("Anna", "Duel");
		RCC_PhotonManager net = Net;
		net.ConnectToServer1();
		Engine.Run(4f, 0.1f);
		Assert.Equal("(4/100)", net.serverinfo.text);
		sozdanie_comnati[] entries = net.contentPanel.GetComponentsInChildren();
		sozdanie_comnati rainy = entries.Single();
		Assert.Equal("Rainy", rainy.name);
		Assert.Equal("1/6", rainy.roomC.text);
		Assert.True(rainy.v2.activeSelf && !rainy.v1.activeSelf);

		rainy.klik.onClick.Invoke();
		Assert.Equal(1, Play.Get<pogoda>().pogodaR);
		Assert.Equal("Rainy", PhotonNetwork.room.name);
		Assert.Equal(new[] { "Olga", "Player" }, PhotonNetwork.playerList.Select(p => p.name));
		Assert.NotNull(GameScene.PlayerCar());

		net.Disconnect();
		net.ConnectToServer1();
		PhotonServer.LeaveRoom("Olga", "Rainy");
		JoinFailures failures = net.gameObject.AddComponent<JoinFailures>();
		rainy.klik.onClick.Invoke();
		Assert.Equal(1, failures.count);
		PhotonNetwork.JoinRoom("Duel");
		Assert.Equal("Не удалось войти в комнату. Комнаты не существует или она заполнена", net._status.text);
	}

	class JoinFailures : MonoBehaviour
	{
		public int count;
		void OnPhotonJoinRoomFailed() { count++; }
	}

	[Fact]
	public void PlayerListPingAndCountFollowTheRoom()
	{
		Play.Fresh();
		RCC_PhotonManager net = Net;
		net.ConnectToServer1();
		net.Create_Room2();
		PhotonServer.Connect("Olga");
		PhotonServer.JoinRoom("Olga", net.room);
		SpisokOnline list = Play.Child("RCCCanvasGame", "playersPanel").GetComponent<SpisokOnline>();
		list.gameObject.SetActive(true);
		Engine.Frame(Play.Step);
		Assert.Equal("Player\nOlga\n", list.m_Text.text);
		list.ON();
		Engine.Frame(Play.Step);
		Assert.StartsWith("Ping: ", list.pingT.text);
		Assert.Equal("Players: 2/6", list.maxplayer.text);
	}

	[Fact]
	public void TenthIdleStrikeDisconnectsAndShowsTheErrorAndTheIconResetsItsStatus()
	{
		Play.Fresh();
		RCC_PhotonManager net = Net;
		net.ConnectToServer1();
		activeicon icon = Play.Get<activeicon>();
		OknoActive1 idle = icon.go.GetComponent<OknoActive1>();
		icon.status = 1;
		icon.go.SetActive(true);
		Engine.Run(3.1f, 0.1f);
		Assert.Equal(1, idle.kick);
		Assert.Equal(0, icon.status);
		Assert.False(icon.go.activeSelf);
		idle.kick = 10;
		icon.go.SetActive(true);
		Engine.Frame(Play.Step);
		Assert.True(idle.error.activeSelf);
		Assert.False(PhotonNetwork.connectedAndReady);
		Assert.Equal("Вы не подключены к серверу или подключение было прервано", net._status.text);
	}

	[Fact]
	public void FarCarsStopPhysicsAndSyncAndNearCarsRunThem()
	{
		Play.Fresh();
		Play.Get<MAIN>().Online();
		Net.ConnectToServer1();
		Net.Create_Room2();
		Engine.Frame(Play.Step);
		GameObject car = GameScene.PlayerCar();
		LOD lod = car.GetComponent<LOD>();
		Assert.True(lod.enabled);
		car.transform.position = Camera.main.transform.position + new Vector3(0f, 0f, lod.dist + 1);
		Engine.Frame(Play.Step);
		Assert.False(lod.rcc3.enabled || lod.phot.enabled || lod.wheelcolliders.activeSelf);
		car.transform.position = Camera.main.transform.position;
		Engine.Frame(Play.Step);
		Assert.True(lod.rcc3.enabled && lod.phot.enabled && lod.wheelcolliders.activeSelf);
	}
}

static class EntryList
{
	public static sozdanie_comnati[] GetComponentsInChildren(this RectTransform panel)
	{
		return panel.Cast<Transform>().Select(t => t.GetComponent<sozdanie_comnati>()).Where(e => e != null).ToArray();
	}
}
