// Stand-in for Photon PUN 1.x classic, offline: the local player is this client (and the master client);
// a PhotonView is mine when the local player owns it (the default), and RPC calls the [PunRPC] methods on
// the view's own GameObject for targets that include this client (All..., MasterClient, or the local
// player); Others/OthersBuffered reach nobody. PhotonNetwork holds the room: one that this client creates
// holds only the local player; one that it joins was made by another device, so it also holds that
// device's player (a second PhotonPlayer, ID 2), which sends nothing.
using System;
using System.Collections.Generic;
using System.Reflection;

public enum PhotonTargets { All, Others, MasterClient, AllBuffered, OthersBuffered, AllViaServer, AllBufferedViaServer }

[AttributeUsage(AttributeTargets.Method)]
public class PunRPC : Attribute
{
}

public class PhotonPlayer
{
	// The one player of the offline room: this client.
	public static readonly PhotonPlayer Local = new PhotonPlayer(1, true);

	public readonly int ID;
	public readonly bool isLocal;
	public string name = "";

	public PhotonPlayer(int id, bool local)
	{
		ID = id;
		isLocal = local;
	}

	public bool isMasterClient { get { return isLocal; } }

	public override string ToString() { return "#" + ID + " '" + name + "'"; }
}

public class PhotonMessageInfo
{
	public readonly PhotonPlayer sender;
	public readonly double timestamp;
	public readonly PhotonView photonView;

	public PhotonMessageInfo(PhotonPlayer player, double timestamp, PhotonView view)
	{
		sender = player;
		this.timestamp = timestamp;
		photonView = view;
	}
}

public class PhotonStream
{
	readonly bool mWrite;
	readonly List<object> mData;
	int mRead;

	public PhotonStream(bool write, object[] incomingData)
	{
		mWrite = write;
		mData = incomingData == null ? new List<object>() : new List<object>(incomingData);
	}

	public bool isWriting { get { return mWrite; } }
	public bool isReading { get { return !mWrite; } }
	public int Count { get { return mData.Count; } }

	public void SendNext(object obj)
	{
		if (mWrite) mData.Add(obj);
	}

	public object ReceiveNext()
	{
		return mWrite || mRead >= mData.Count ? null : mData[mRead++];
	}

	public object[] ToArray() { return mData.ToArray(); }
}

public class PhotonView : Photon.MonoBehaviour
{
	static int sLastViewID = 1000;

	public int viewID = ++sLastViewID;
	public int ownerId = PhotonPlayer.Local.ID;

	public bool isMine { get { return ownerId == PhotonPlayer.Local.ID; } }
	public PhotonPlayer owner { get { return ownerId == PhotonPlayer.Local.ID ? PhotonPlayer.Local : PhotonNetwork.Find(ownerId); } }

	public void RPC(string methodName, PhotonTargets target, params object[] parameters)
	{
		if (target == PhotonTargets.Others || target == PhotonTargets.OthersBuffered) return;
		Execute(methodName, parameters);
	}

	public void RPC(string methodName, PhotonPlayer targetPlayer, params object[] parameters)
	{
		if (targetPlayer != null && targetPlayer.isLocal) Execute(methodName, parameters);
	}

	// As PUN does: every [PunRPC] method of that name on the GameObject's MonoBehaviours whose
	// parameters take the arguments (optionally followed by a PhotonMessageInfo).
	void Execute(string methodName, object[] args)
	{
		if (args == null) args = new object[0];
		bool found = false;
		foreach (UnityEngine.MonoBehaviour mb in GetComponents<UnityEngine.MonoBehaviour>())
		{
			for (Type t = mb.GetType(); t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
			{
				foreach (MethodInfo mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
				{
					if (mi.Name != methodName || !mi.IsDefined(typeof(PunRPC), false)) continue;
					object[] call = Arguments(mi.GetParameters(), args);
					if (call == null) continue;
					mi.Invoke(mb, call);
					found = true;
				}
			}
		}
		if (!found) UnityEngine.Debug.LogError("PhotonView with ID " + viewID + " has no method \"" + methodName + "\" marked with the [PunRPC] that takes these arguments");
	}

	object[] Arguments(ParameterInfo[] ps, object[] args)
	{
		int n = ps.Length;
		if (n > 0 && ps[n - 1].ParameterType == typeof(PhotonMessageInfo)) n--;
		if (args.Length > n) return null;
		object[] call = new object[ps.Length];
		for (int i = 0; i < ps.Length; i++)
		{
			if (i < args.Length)
			{
				if (args[i] == null ? ps[i].ParameterType.IsValueType : !ps[i].ParameterType.IsInstanceOfType(args[i])) return null;
				call[i] = args[i];
			}
			else if (i == n) call[i] = new PhotonMessageInfo(PhotonPlayer.Local, UnityEngine.Time.time, this);
			else if (ps[i].HasDefaultValue) call[i] = ps[i].DefaultValue;
			else return null;
		}
		return call;
	}
}

// The room this client is in (see the top of the file).
public static class PhotonNetwork
{
	static readonly List<PhotonPlayer> sOthers = new List<PhotonPlayer>();

	public static PhotonPlayer[] otherPlayers { get { return sOthers.ToArray(); } }

	public static bool CreateRoom(string roomName)
	{
		sOthers.Clear();
		return true;
	}

	public static bool JoinRoom(string roomName)
	{
		sOthers.Clear();
		sOthers.Add(new PhotonPlayer(2, false));
		return true;
	}

	public static bool LeaveRoom()
	{
		sOthers.Clear();
		return true;
	}

	internal static PhotonPlayer Find(int id)
	{
		return sOthers.Find(p => p.ID == id);
	}
}

namespace Photon
{
	public class MonoBehaviour : UnityEngine.MonoBehaviour
	{
		PhotonView mView;

		// The networked object's view (added here when the object has none, as its prefab would).
		public PhotonView photonView
		{
			get
			{
				if (mView == null)
				{
					mView = GetComponent<PhotonView>();
					if (mView == null) mView = gameObject.AddComponent<PhotonView>();
				}
				return mView;
			}
		}
	}
}
