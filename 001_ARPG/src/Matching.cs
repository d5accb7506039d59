/*
 * Connects the player to a multiplayer room. The game server is asked to create, find or check a
 * room, and then a Photon room named after the room id is created or joined. Each connect* entry
 * point goes through CreateRoom or JoinRoom, and both end in Connect; every server call goes
 * through Send. Callers poll getConnectionState. It starts at CONNECTING, Connect moves it to
 * HAS_CONNECTION, and SetError moves it to ERROR with the reason kept in getError. Nothing sets
 * the state back to CONNECTING, so one component reports the outcome of one attempt.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// マッチング. PhotonRoot.AddComponent で付けられ、MenuMatching が状態を見る.
/// ゲームサーバにルームを作る/探す/確かめる(Matching*.do)、Photonのルームに入る.
/// </summary>
public class Matching : MonoBehaviour
{
	public enum ConnectType
	{
		SINGLE,		// 一人で遊ぶ
		OPEN,		// 公開ルームを探して入る(なければ作る)
		JOIN,		// 指定のルームに入る
		INVITE,		// ルームを作ってフレンドを招待する
		TICKET,		// チケット(ルームID)で入る
	}

	public enum ERROR
	{
		NONE,
		DONT_CONNECT_NETWORK,
		DONT_INPUT_ROOMID,
		DONT_FIND_ROOM,
		DONT_CREATE_ROOM,
		DONT_CREATE_ROOMID,
		DONT_CONNECT_PHOTON,
		ROOM_IS_FULL,
	}

	public enum CONNECTION_STATE
	{
		CONNECTING,
		HAS_CONNECTION,
		ERROR,
	}

	public class Room
	{
		public long room_id;
	}

	private CONNECTION_STATE m_state = CONNECTION_STATE.CONNECTING;
	private ERROR m_error = ERROR.NONE;
	/// <summary>
	/// Stays null until Connect succeeds.
	/// </summary>
	private Room m_room = null;

	public CONNECTION_STATE getConnectionState()
	{
		return m_state;
	}

	public ERROR getError()
	{
		return m_error;
	}

	public Room dungeon()
	{
		return m_room;
	}

	// 一人で遊ぶ: 公開しないルームを作る
	public void connectSingle(int dungeonId)
	{
		// isOpen 0 creates a private room, and a null invitee list skips the room update.
		CreateRoom(dungeonId, 0, null);
	}

	// 公開ルームを探して入る. なければ公開ルームを作る
	public void connectSearch(int dungeonId)
	{
		Send(MatchingFindRoomRequest.Create(dungeonId), ERROR.DONT_FIND_ROOM, delegate(ServerWebResponse res)
		{
			long[] ids = ((MatchingFindRoomResponse)res).room_ids;
			// Joins the first room id returned; an empty or null list falls through to creating an
			// open room (isOpen 1).
			if (ids != null && ids.Length > 0)
			{
				JoinRoom(ids[0]);
			}
			else
			{
				CreateRoom(dungeonId, 1, null);
			}
		});
	}

	public void connectJoin(long ticket)
	{
		// Joining by room and joining by ticket follow the same path.
		JoinRoom(ticket);
	}

	public void connectTicket(long ticket)
	{
		JoinRoom(ticket);
	}

	// ルームを作ってフレンドを招待する
	public void connectInvite(int dungeonId, List<int> userIds)
	{
		CreateRoom(dungeonId, 0, userIds);
	}

	// ルームを作る. 招待するユーザがいればルームに載せる
	void CreateRoom(int dungeonId, int isOpen, List<int> userIds)
	{
		string name = Singleton<UserStatus>.GetInstance().playerActor.name;
		// The player's actor name is sent with the request.
		Send(MatchingCreateRoomRequest.Create(dungeonId, isOpen, 0, name), ERROR.DONT_CREATE_ROOM, delegate(ServerWebResponse res)
		{
			SSvMatchingRoom room = ((MatchingCreateRoomResponse)res).room;
			// A missing room or a room id of 0 means the server created nothing usable.
			if (room == null || room.room_id == 0)
			{
				SetError(ERROR.DONT_CREATE_ROOMID);
				return;
			}
			if (userIds == null)
			{
				Connect(room.room_id, false);
				return;
			}
			// Invitees are attached in a second request, and the Photon room is made only after it
			// succeeds.
			Send(MatchingUpdateRoomRequest.Create(1, room.room_id, userIds.Count, userIds.ToArray()), ERROR.DONT_CREATE_ROOM, delegate(ServerWebResponse res2)
			{
				Connect(room.room_id, false);
			});
		});
	}

	// ルームIDのルームがあれば入る. ルームを作った人と遊ぶ
	void JoinRoom(long roomId)
	{
		// 0 is treated as no room id given, and no request is sent.
		if (roomId == 0)
		{
			SetError(ERROR.DONT_INPUT_ROOMID);
			return;
		}
		Send(MatchingRoomStatusRequest.Create(roomId), ERROR.DONT_FIND_ROOM, delegate(ServerWebResponse res)
		{
			SSvMatchingRoomStatus status = ((MatchingRoomStatusResponse)res).room_status;
			// The returned status must belong to the requested room id; anything else counts as
			// not found.
			if (status == null || status.room_id != roomId)
			{
				SetError(ERROR.DONT_FIND_ROOM);
				return;
			}
			// Joining players record the room's user as their partner before connecting.
			ActionSettings.setUserList(new List<int> { status.user_id });
			Connect(roomId, true);
		});
	}

	// Photonのルームを作る(_join なら入る)
	void Connect(long roomId, bool _join)
	{
		// Photon must be ready, and the create or join call must return true; the room name is the
		// id in decimal, for example 12345 becomes "12345".
		if (!PhotonRoot.isReady() || !(_join ? PhotonNetwork.JoinRoom(roomId.ToString()) : PhotonNetwork.CreateRoom(roomId.ToString())))
		{
			SetError(ERROR.DONT_CONNECT_PHOTON);
			return;
		}
		m_room = new Room();
		m_room.room_id = roomId;
		m_state = CONNECTION_STATE.HAS_CONNECTION;
	}

	// 外されたらルームを出る
	void OnDestroy()
	{
		// Leaving the Photon room is tied to this component's lifetime.
		PhotonNetwork.LeaveRoom();
	}

	void SetError(ERROR error)
	{
		m_error = error;
		m_state = CONNECTION_STATE.ERROR;
	}

	// 送る. サーバがエラーを返せば serverError、届かなければ DONT_CONNECT_NETWORK
	void Send(ServerWebRequestFunctions funcs, ERROR serverError, System.Action<ServerWebResponse> onOk)
	{
		ServerWebRequestFacade.Request(
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				// Unity's overloaded equality makes a destroyed component compare equal to null,
				// so a late response to a removed component is ignored.
				if (this != null)
				{
					onOk(ServerWebAccessManager.Instance(type).GetResponseData());
				}
			},
			delegate(ServerWebRequestFunctions.SERVER_TYPE type)
			{
				ServerWebResponse res = ServerWebAccessManager.Instance(type).GetResponseData();
				// A ServerWebResponseException means the server answered with an error; any other
				// exception, or none, is reported as a network failure.
				SetError(res.exception is ServerWebResponseException ? serverError : ERROR.DONT_CONNECT_NETWORK);
			},
			funcs);
	}
}
