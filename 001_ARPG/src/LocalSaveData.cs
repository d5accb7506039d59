/*
 * Keeps device-local settings in PlayerPrefs. The constructor reads each key with a default, and
 * Save writes them all back and flushes to disk. Booleans are stored as 1 or 0, and the camera
 * direction enum is stored as its integer. Tutorial progress is kept as a bit mask under its own
 * key by SetSeqTutFlag.
 */
using UnityEngine;

// 端末に保存する設定 (PlayerPrefs).
public class LocalSaveData : Singleton<LocalSaveData>
{
	public enum CamCtrlDir
	{
		Normal,
		Opposite,
	}

	// 操作タイプ (0:オート 1:マニュアル 2:スワイプ)
	public int m_controlType;
	// カメラのスワイプ操作
	public bool m_CamControl;
	// カメラの操作方向
	public CamCtrlDir m_CamCtrlDir;
	// カメラの操作速度
	public float m_CamCtrlSpd;
	// ホーム呼び出しを受ける
	public bool allowHomeCall;
	// 音量
	public float m_soundVolBgm;
	public float m_soundVolSe;
	public float m_soundVolVoice;

	public LocalSaveData()
	{
		m_controlType = PlayerPrefs.GetInt("controlType", 0);
		// The default of 1 means camera swipe control is on when nothing has been stored yet.
		m_CamControl = PlayerPrefs.GetInt("camControl", 1) == 1;
		m_CamCtrlDir = (CamCtrlDir)PlayerPrefs.GetInt("camCtrlDir", (int)CamCtrlDir.Normal);
		m_CamCtrlSpd = PlayerPrefs.GetFloat("camCtrlSpd", 0.5f);
		allowHomeCall = PlayerPrefs.GetInt("allowHomeCall", 1) == 1;
		m_soundVolBgm = PlayerPrefs.GetFloat("soundVolBgm", 1.0f);
		m_soundVolSe = PlayerPrefs.GetFloat("soundVolSe", 1.0f);
		m_soundVolVoice = PlayerPrefs.GetFloat("soundVolVoice", 1.0f);
	}

	public void Save()
	{
		PlayerPrefs.SetInt("controlType", m_controlType);
		PlayerPrefs.SetInt("camControl", m_CamControl ? 1 : 0);
		PlayerPrefs.SetInt("camCtrlDir", (int)m_CamCtrlDir);
		PlayerPrefs.SetFloat("camCtrlSpd", m_CamCtrlSpd);
		PlayerPrefs.SetInt("allowHomeCall", allowHomeCall ? 1 : 0);
		PlayerPrefs.SetFloat("soundVolBgm", m_soundVolBgm);
		PlayerPrefs.SetFloat("soundVolSe", m_soundVolSe);
		PlayerPrefs.SetFloat("soundVolVoice", m_soundVolVoice);
		// The exit time lives in the nested ActionSetting, but it is saved here together with the
		// other keys.
		PlayerPrefs.SetFloat("exitTime", action.exitTime);
		// Writes the pending PlayerPrefs changes to disk.
		PlayerPrefs.Save();
	}

	// シークエンスチュートリアルの印を立てて保存する.
	public void SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG _flag)
	{
		// ORs one bit into the stored mask, so earlier flags are kept. For example, a stored 5
		// with flag 1 adds 1 << 1 = 2 and becomes 7.
		PlayerPrefs.SetInt("seqTutFlag", PlayerPrefs.GetInt("seqTutFlag", 0) | (1 << (int)_flag));
		PlayerPrefs.Save();
	}

	// 戦闘のロード画面で次に出すTips.
	public int m_tipsCt;

	// 戦闘の設定.
	public class ActionSetting
	{
		// ミーティングルームの退出ボタンが押せるまでの秒
		public float exitTime = PlayerPrefs.GetFloat("exitTime", 5.0f);
	}
	/// <summary>
	/// Field initializers run before the constructor body, so action, and with it exitTime, is
	/// already loaded when the constructor starts.
	/// </summary>
	public ActionSetting action = new ActionSetting();
}
