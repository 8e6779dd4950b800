// Plain in-process stand-in for the Photon game server and its client (PUN). The server's state
// (players, rooms, their options) lives in this process; nothing goes over a network. Callbacks
// reach every script in the scene by method name, as PUN delivers them.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using ExitGames.Client.Photon;
using UnityEngine;

namespace ExitGames.Client.Photon
{
	/// <summary>Photon's hashtable: a missing key reads as null.</summary>
	public class Hashtable : Dictionary<object, object>
	{
		public new object this[object key]
		{
			get { object v; return TryGetValue(key, out v) ? v : null; }
			set { base[key] = value; }
		}
	}

	public enum StatusCode { ExceptionOnConnect = 1023 }
}

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour { }
}

public enum PhotonTargets { All, AllBuffered }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public class TypedLobby
{
	public static readonly TypedLobby Default = new TypedLobby();
}

public class RoomOptions
{
	public bool IsVisible = true;
	public bool IsOpen = true;
	public byte maxPlayers;
	public string[] CustomRoomPropertiesForLobby = new string[0];
	public Hashtable CustomRoomProperties = new Hashtable();
}

public class PhotonPlayer
{
	public string name;
	public PhotonPlayer(string name) { this.name = name; }
}

public class RoomInfo
{
	public string name;
	public int playerCount;
	public byte maxPlayers;
	public Hashtable CustomProperties = new Hashtable();
}

public class Room : RoomInfo { }

/// <summary>The network identity of an object; RPC calls its [PunRPC] methods on this client.</summary>
public class PhotonView : UnityEngine.MonoBehaviour
{
	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		foreach (UnityEngine.MonoBehaviour script in GetComponents<UnityEngine.MonoBehaviour>())
		{
			MethodInfo m = script.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null && m.GetCustomAttributes(typeof(PunRPC), true).Length > 0) Engine.Call(script, methodName, parameters);
		}
	}
}

/// <summary>The server's side, kept in this process. A test or host may act here as another
/// player's client would.</summary>
public static class PhotonServer
{
	public class ServerRoom
	{
		public string name;
		public RoomOptions options;
		public readonly List<string> players = new List<string>();
	}

	public static readonly List<ServerRoom> rooms = new List<ServerRoom>();
	internal static readonly List<string> lobby = new List<string>();

	public static void Reset() { rooms.Clear(); lobby.Clear(); PhotonNetwork.Reset(); }

	/// <summary>A player connects and waits on the master server.</summary>
	public static void Connect(string player) { lobby.Add(player); }

	/// <summary>A player makes a room and joins it; false when the name is in use.</summary>
	public static bool CreateRoom(string player, string roomName, RoomOptions options)
	{
		if (rooms.Any(r => r.name == roomName)) return false;
		var room = new ServerRoom { name = roomName, options = options };
		rooms.Add(room);
		lobby.Remove(player);
		room.players.Add(player);
		return true;
	}

	/// <summary>A player joins a room with space; false when it is missing, closed or full.</summary>
	public static bool JoinRoom(string player, string roomName)
	{
		ServerRoom room = Find(roomName);
		if (room == null || !room.options.IsOpen || room.players.Count >= room.options.maxPlayers) return false;
		lobby.Remove(player);
		room.players.Add(player);
		return true;
	}

	/// <summary>A player leaves its room; a room left empty is gone.</summary>
	public static void LeaveRoom(string player, string roomName)
	{
		ServerRoom room = Find(roomName);
		if (room == null) return;
		room.players.Remove(player);
		if (room.players.Count == 0) rooms.Remove(room);
	}

	public static void Disconnect(string player) { lobby.Remove(player); }

	internal static ServerRoom Find(string roomName) { return rooms.FirstOrDefault(r => r.name == roomName); }
}

/// <summary>The client: this game's connection to the in-process server.</summary>
public static class PhotonNetwork
{
	static bool connected;
	static string roomName;
	public static string playerName = "";

	internal static void Reset() { connected = false; roomName = null; playerName = ""; }

	public static bool connectedAndReady { get { return connected; } }
	public static bool inRoom { get { return roomName != null; } }
	public static int countOfPlayersOnMaster { get { return PhotonServer.lobby.Count; } }
	public static int countOfPlayers { get { return PhotonServer.lobby.Count + PhotonServer.rooms.Sum(r => r.players.Count); } }

	static PhotonServer.ServerRoom CurrentRoom() { return roomName == null ? null : PhotonServer.Find(roomName); }

	public static Room room
	{
		get
		{
			PhotonServer.ServerRoom r = CurrentRoom();
			return r == null ? null : (Room)Info(r, new Room(), false);
		}
	}

	public static PhotonPlayer[] playerList
	{
		get
		{
			PhotonServer.ServerRoom r = CurrentRoom();
			return (r == null ? new List<string> { playerName } : r.players).Select(n => new PhotonPlayer(n)).ToArray();
		}
	}

	static RoomInfo Info(PhotonServer.ServerRoom r, RoomInfo info, bool lobbyOnly)
	{
		info.name = r.name;
		info.playerCount = r.players.Count;
		info.maxPlayers = r.options.maxPlayers;
		foreach (var p in r.options.CustomRoomProperties)
			if (!lobbyOnly || r.options.CustomRoomPropertiesForLobby.Contains(p.Key as string)) info.CustomProperties[p.Key] = p.Value;
		return info;
	}

	/// <summary>The open, visible rooms with their lobby properties.</summary>
	public static RoomInfo[] GetRoomList()
	{
		if (!connected) return new RoomInfo[0];
		return PhotonServer.rooms.Where(r => r.options.IsOpen && r.options.IsVisible).Select(r => Info(r, new RoomInfo(), true)).ToArray();
	}

	public static bool ConnectToMaster(string masterServerAddress, int port, string appID, string gameVersion)
	{
		if (connected) return false;
		// The server runs in this process: any other address has no server behind it.
		if (masterServerAddress != "127.0.0.1" && masterServerAddress != "localhost")
		{
			Engine.Broadcast("OnFailedToConnectToPhoton", StatusCode.ExceptionOnConnect);
			return false;
		}
		connected = true;
		PhotonServer.Connect(playerName);
		Engine.Broadcast("OnConnectedToPhoton");
		Engine.Broadcast("OnJoinedLobby");
		return true;
	}

	public static bool CreateRoom(string name, RoomOptions options, TypedLobby typedLobby)
	{
		if (!connected || inRoom) return false;
		if (!PhotonServer.CreateRoom(playerName, name, options))
		{
			Engine.Broadcast("OnPhotonCreateRoomFailed", (object)new object[] { (short)32766, "A game with the specified id already exists." });
			return false;
		}
		roomName = name;
		Engine.Broadcast("OnCreatedRoom");
		Engine.Broadcast("OnJoinedRoom");
		return true;
	}

	public static bool JoinRoom(string name)
	{
		if (!connected || inRoom) return false;
		if (!PhotonServer.JoinRoom(playerName, name))
		{
			Engine.Broadcast("OnPhotonJoinRoomFailed", (object)new object[] { (short)32765, "Game does not exist or is full." });
			return false;
		}
		roomName = name;
		Engine.Broadcast("OnJoinedRoom");
		return true;
	}

	public static void Disconnect()
	{
		if (!connected) return;
		if (inRoom)
		{
			PhotonServer.LeaveRoom(playerName, roomName);
			roomName = null;
			Engine.Broadcast("OnLeftRoom");
		}
		PhotonServer.Disconnect(playerName);
		connected = false;
		Engine.Broadcast("OnDisconnectedFromPhoton");
	}

	/// <summary>The round trip of a call to the in-process server, in milliseconds.</summary>
	public static int GetPing()
	{
		var watch = Stopwatch.StartNew();
		PhotonServer.Find(roomName ?? "");
		return (int)watch.ElapsedMilliseconds;
	}

	/// <summary>Copies the prefab registered under prefabName into the room, with a PhotonView.</summary>
	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
	{
		GameObject prefab = Engine.LoadPrefab(prefabName);
		if (!inRoom || prefab == null)
		{
			UnityEngine.Debug.LogError("PhotonNetwork.Instantiate: " + (inRoom ? "no prefab at " + prefabName : "not in a room"));
			return null;
		}
		GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
		if (go.GetComponent<PhotonView>() == null) go.AddComponent<PhotonView>();
		return go;
	}

	/// <summary>Removes an object that has a PhotonView; one without it stays, with an error, as in PUN.</summary>
	public static void Destroy(GameObject targetGo)
	{
		if (targetGo.GetComponent<PhotonView>() == null) { UnityEngine.Debug.LogError("PhotonNetwork.Destroy: " + targetGo.name + " has no PhotonView"); return; }
		UnityEngine.Object.Destroy(targetGo);
	}
}
