using UnityEngine;

/// <summary>
/// 画面からのサーバリクエストの窓口.
/// 各Request*はXRequest.CreateをServerWebRequestFacadeで送り、応答をUserStatusに入れる.
/// </summary>
public class RequestManager : MonoSingleton<RequestManager>
{
	public delegate void RequestCb();
	public delegate void FailedResponse(ServerWebResponse res);
	public delegate void voidBoolDlg(bool b);

	// マスターデータのキャッシュハッシュの保存キー.
	private const string MASTER_DATA_HASH_KEY = "MasterDataHash";

	private int m_requestCount = 0;			// 応答待ちのリクエスト数.
	private int m_orderRequestCount = 0;	// 応答待ちの命令(状態を変える)リクエスト数.
	private bool m_isEnableMasterData = false;

	public bool GetIsRequesting()
	{
		return m_requestCount > 0;
	}

	public bool GetIsOrderRequesting()
	{
		return m_orderRequestCount > 0;
	}

	public bool GetIsEnableMasterData()
	{
		return m_isEnableMasterData;
	}

	/// <summary>
	/// マスターデータを捨てる(次に取り直す).
	/// </summary>
	public void RemoveMasterData()
	{
		m_isEnableMasterData = false;
		PlayerPrefs.DeleteKey(MASTER_DATA_HASH_KEY);
		PlayerPrefs.Save();
	}
}
