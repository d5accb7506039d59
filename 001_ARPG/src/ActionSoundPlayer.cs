/*
 * Builds Resources-relative sound paths and passes them to SoundManager through one lazily created
 * shared instance. One-shot plays use Force mode and an optional delay. Loop plays use Normal mode
 * and the name as their key, which lets StopLoop stop them by that same name.
 */
using UnityEngine;

/// <summary>
/// 戦闘の SE・ボイス（SoundManager で鳴らす）
/// </summary>
public class ActionSoundPlayer
{
	/// <summary>アニメーションイベントで指定する SE 番号</summary>
	public enum SE
	{
	}

	// Play(string, int, float) の置き場番号
	static readonly string[] folder = new string[] { "SeAction/", "SeMenu/", "SeSystem/" };

	static ActionSoundPlayer instance;

	public static ActionSoundPlayer get()
	{
		if (instance == null)
		{
			instance = new ActionSoundPlayer();
		}
		return instance;
	}

	string getFile(int id)
	{
		// Id 12 gives SeAction/se12, and getFilePath adds the Sound/ prefix.
		return folder[0] + "se" + id;
	}

	/// <summary>SE 番号の Resources 上の置き場</summary>
	public string getFilePath(int id)
	{
		return "Sound/" + getFile(id);
	}

	public void Play(int id, float delay = 0, float vol = 1)
	{
		SoundManager.GetInstance().Play("se" + id, SoundManager.VOL_SE, getFile(id), vol, 1.0f, false, SoundManager.PlayMode.Force, delay);
	}

	public void Play(string name, int f, float delay)
	{
		// f indexes the folder table, so only 0 to 2 are valid and any other value throws.
		SoundManager.GetInstance().Play(name, SoundManager.VOL_SE, folder[f] + name, 1.0f, 1.0f, false, SoundManager.PlayMode.Force, delay);
	}

	/// <summary>ループ SE（鳴っていればそのまま）</summary>
	public void PlayLoop(string name)
	{
		SoundManager.GetInstance().Play(name, SoundManager.VOL_SE, folder[0] + name, 1.0f, 1.0f, true, SoundManager.PlayMode.Normal, 0.0f);
	}

	public void StopLoop(string name)
	{
		SoundManager.GetInstance().Stop(name);
	}

	/// <summary>キャラ（key）ごとのボイス</summary>
	public void PlayVoice(string name, string key)
	{
		SoundManager.GetInstance().PlayAb(SoundManager.KEY_VOICE + key, SoundManager.VOL_VOICE, name, false, SoundManager.PlayMode.Force);
	}
}
