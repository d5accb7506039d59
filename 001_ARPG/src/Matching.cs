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

	public void connectSingle(int dungeonId)
	{
	}

	public void connectSearch(int dungeonId)
	{
	}

	public void connectJoin(long ticket)
	{
	}

	public void connectTicket(long ticket)
	{
	}

	public void connectInvite(int dungeonId, List<int> userIds)
	{
	}
}
