// Stand-in for Photon Unity Networking and the Photon server, in-process for this one client: rooms by
// name with their maximum, networked instantiation, RPCs and the per-frame serialization of views.
// Its answers come on a later frame to every script that has them. `remote` commands act as another
// player in the room. It is not Photon.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace Photon
{
	/// <summary>
	/// The connection, the rooms and the spawned views are static state of PhotonNetwork. Its
	/// static constructor hooks Serialize into Engine.ticks, and remote commands fill received,
	/// which other players' views then read.
	/// </summary>
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		public PhotonView photonView { get { return GetComponent<PhotonView>(); } }
	}
}

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute { }

public enum PhotonTargets { Others }

public class RoomOptions { public byte maxPlayers; }

public class TypedLobby { public static readonly TypedLobby Default = new TypedLobby(); }

public class PhotonMessageInfo { }

public class PhotonStream
{
	bool writing;
	List<object> data;
	int next;

	internal PhotonStream(bool writing, List<object> data) { this.writing = writing; this.data = data; }

	public bool isReading { get { return !writing; } }

	public void Serialize(ref Vector3 obj) { if (writing) data.Add(obj); else obj = (Vector3)data[next++]; }
	public void Serialize(ref Quaternion obj) { if (writing) data.Add(obj); else obj = (Quaternion)data[next++]; }
}

public class PhotonView : UnityEngine.MonoBehaviour
{
	public int viewID;
	// 0 for a view placed in the scene, else the player who instantiated it.
	public int ownerId;

	/// <summary>
	/// In PUN a view placed in the scene belongs to the master client; here it counts as mine on
	/// every client.
	/// </summary>
	public bool isMine { get { return ownerId == 0 || ownerId == PhotonNetwork.me; } }

	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		// Nothing is sent or run. The call is only checked for a [PunRPC] method and printed.
		if (PhotonNetwork.Rpc(gameObject, methodName) == null) Engine.Say("photon: no [PunRPC] method " + methodName + " on " + name);
		else Engine.Say("photon: RPC " + methodName + "(" + string.Join(", ", parameters) + ") of view " + viewID + " sent to " + target);
	}
}

public static class PhotonNetwork
{
	class Room { public string name; public int max; public List<int> players = new List<int>(); }

	public static bool autoJoinLobby = true;
	internal const int me = 1;
	static bool connected;
	static Dictionary<string, Room> rooms = new Dictionary<string, Room>();
	static Room room;
	static int other = me, views;
	static PhotonView otherView;
	static Dictionary<PhotonView, List<object>> received = new Dictionary<PhotonView, List<object>>();

	static PhotonNetwork() { Engine.ticks.Add(Serialize); }

	public static bool ConnectUsingSettings(string gameVersion)
	{
		Engine.Say("photon: connecting, version " + gameVersion);
		Engine.Later(() => {
			connected = true;
			Engine.Say("photon: connected" + (autoJoinLobby ? ", in the lobby" : ""));
			Engine.Broadcast(autoJoinLobby ? "OnJoinedLobby" : "OnConnectedToMaster");
		});
		return true;
	}

	public static bool JoinOrCreateRoom(string roomName, RoomOptions roomOptions, TypedLobby typedLobby)
	{
		if (!connected) return false;
		Engine.Later(() => {
			if (Join(roomName, roomOptions.maxPlayers, me)) Engine.Broadcast("OnJoinedRoom");
			else Engine.Broadcast("OnPhotonJoinRoomFailed", (object)new object[] { (short)32765, "Game full" });
		});
		return true;
	}

	static bool Join(string name, int max, int player)
	{
		if (!rooms.TryGetValue(name, out Room r)) {
			rooms[name] = r = new Room { name = name, max = max };
			Engine.Say("photon: room " + name + " created for at most " + max);
		}
		if (r.max > 0 && r.players.Count >= r.max) { Engine.Say("photon: room " + name + " is full, player " + player + " refused"); return false; }
		r.players.Add(player);
		if (player == me) room = r;
		Engine.Say("photon: player " + player + " joined room " + name + " (" + r.players.Count + "/" + r.max + ")");
		return true;
	}

	public static GameObject Instantiate(string prefabName, Vector3 position, Quaternion rotation, byte group)
	{
		return Spawn(prefabName, position, rotation, me);
	}

	static GameObject Spawn(string prefabName, Vector3 position, Quaternion rotation, int owner)
	{
		GameObject prefab = Resources.Load(prefabName) as GameObject;
		if (prefab == null) { Engine.Say("photon: no prefab named " + prefabName + " in Resources"); return null; }
		GameObject go = UnityEngine.Object.Instantiate(prefab, position, rotation);
		// PUN refuses a prefab that has no PhotonView; this stub adds one.
		PhotonView view = go.GetComponent<PhotonView>() ?? go.AddComponent<PhotonView>();
		view.ownerId = owner;
		view.viewID = owner * 1000 + ++views;
		Engine.Say("photon: " + go.name + " view " + view.viewID + " of player " + owner + " at " + position);
		return go;
	}

	public static void Destroy(GameObject targetGo)
	{
		Engine.Say("photon: " + targetGo.name + " view " + targetGo.GetComponent<PhotonView>().viewID + " destroyed");
		UnityEngine.Object.Destroy(targetGo);
	}

	// The script whose method of that name is marked [PunRPC].
	internal static UnityEngine.MonoBehaviour Rpc(GameObject go, string method)
	{
		return go.components.OfType<UnityEngine.MonoBehaviour>().FirstOrDefault(b =>
			b.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.IsDefined(typeof(PunRPC)) == true);
	}

	static IEnumerable<PhotonView> Views() { return Engine.objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<PhotonView>()).Where(v => v != null); }

	// Each frame my views write their stream to the others, and the others' views read what their owner sent.
	static void Serialize()
	{
		if (room == null) return;
		foreach (PhotonView view in Views().ToArray()) {
			bool mine = view.ownerId == me;
			if (!mine && !received.ContainsKey(view)) continue;
			var stream = new PhotonStream(mine, mine ? new List<object>() : received[view]);
			received.Remove(view);
			// PUN calls OnPhotonSerializeView only on a view's observed components and at its send
			// rate; here every script of the object is called, each frame.
			foreach (UnityEngine.MonoBehaviour b in view.gameObject.components.OfType<UnityEngine.MonoBehaviour>().ToArray())
				Engine.Call(b, "OnPhotonSerializeView", stream, new PhotonMessageInfo());
		}
	}

	// What another player does: remote join [ROOM] | remote spawn PREFAB X Y Z | remote move X Y Z [YAW] | remote rpc NAME METHOD ARGS...
	public static void Remote(string[] words)
	{
		Func<int, float> f = i => float.Parse(words[i], CultureInfo.InvariantCulture);
		if (words[1] != "join" && other == me) { Engine.Say("photon: no other player in the room"); return; }
		switch (words[1]) {
		case "join":
			string name = words.Length > 2 ? words[2] : room?.name;
			if (name == null || !rooms.ContainsKey(name)) Engine.Say("photon: no room " + name);
			else if (Join(name, 0, other + 1)) other++;
			break;
		case "spawn":
			otherView = Spawn(words[2], new Vector3(f(3), f(4), f(5)), Quaternion.identity, other)?.GetComponent<PhotonView>();
			break;
		case "move":
			if (otherView == null) Engine.Say("photon: another player has spawned nothing to move");
			else received[otherView] = new List<object> { new Vector3(f(2), f(3), f(4)), Quaternion.Euler(0, words.Length > 5 ? f(5) : 0, 0) };
			break;
		case "rpc":
			GameObject target = Engine.objects.FirstOrDefault(o => o.name == words[2] && o.GetComponent<PhotonView>() is PhotonView v && v.ownerId == other);
			UnityEngine.MonoBehaviour script = target == null ? null : Rpc(target, words[3]);
			if (script == null) Engine.Say("photon: no [PunRPC] method " + words[3] + " on another player's " + words[2]);
			else Engine.Call(script, words[3], words.Skip(4).ToArray());
			break;
		}
	}
}
