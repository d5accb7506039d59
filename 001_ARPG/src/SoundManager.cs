/*
 * Plays sounds through one AudioSource per key, each made on first use as a child object. A shared
 * source plays one-shot Resources clips, and throwaway sources play delayed effects. Volumes sit
 * in one table keyed by a volume name or by a play key; a key entry wins, and the per-call volume
 * multiplies it. Play loads its clip through the asset bundle loader and starts it in the
 * callback, which skips it if the key was given another file or stopped meanwhile. Awake fills the
 * table from saved settings and creates the shared source, so it must run before PlayOneShot.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// BGM・SE・ボイスの再生.
/// キーごとに鳴らし分け、音量は音量名(VOL_*)かキーごとに持つ.
/// </summary>
public class SoundManager : MonoSingleton<SoundManager>
{
	// 再生キー.
	public const string KEY_BGM = "bgm";
	public const string KEY_VOICE = "voice";

	// 音量名.
	public const string VOL_BGM = "vol_bgm";
	public const string VOL_SE = "vol_se";
	public const string VOL_VOICE = "vol_voice";

	// アセットバンドル上の音の置き場と拡張子.
	private const string AB_FOLDER = "Sound/";
	private const string AB_EXT = ".ogg";

	public enum PlayMode
	{
		Normal,	// 同じ音が鳴っていればそのまま.
		Force,	// 鳴っていても頭から鳴らし直す.
	}

	// キーごとの音源.
	private class Source
	{
		public AudioSource audio;
		public string vol;
		public string file;
		public float volume;
	}

	/// <summary>
	/// Entries are never removed; Stop only silences a source and forgets its file.
	/// </summary>
	private Dictionary<string, Source> m_sources = new Dictionary<string, Source>();
	/// <summary>
	/// Holds both volume names and play keys; GetVolume looks up the key first.
	/// </summary>
	private Dictionary<string, float> m_volumes = new Dictionary<string, float>();
	/// <summary>
	/// Sources made by SimplePlaySE, kept until SimpleOneTimeCleanUp finds them finished.
	/// </summary>
	private List<AudioSource> m_oneTimes = new List<AudioSource>();
	private AudioSource m_se = null;

	// 端末に保存した音量で始める.
	void Awake()
	{
		LocalSaveData save = Singleton<LocalSaveData>.GetInstance();
		m_volumes[VOL_BGM] = save.m_soundVolBgm;
		m_volumes[VOL_SE] = save.m_soundVolSe;
		m_volumes[VOL_VOICE] = save.m_soundVolVoice;
		m_se = gameObject.AddComponent<AudioSource>();
		m_se.volume = save.m_soundVolSe;
	}

	// キーに音量があればそれを、無ければ音量名の音量.
	private float GetVolume(string key, string vol)
	{
		if (m_volumes.ContainsKey(key))
		{
			return m_volumes[key];
		}
		if (vol != null && m_volumes.ContainsKey(vol))
		{
			return m_volumes[vol];
		}
		// Neither a key entry nor a volume-name entry exists, so the sound plays at full volume.
		return 1.0f;
	}

	public AudioSource Play(string key, string vol, string file, float volume, float pitch, bool loop, PlayMode mode, float delay)
	{
		Source src;
		if (!m_sources.TryGetValue(key, out src))
		{
			GameObject go = new GameObject(key);
			go.transform.parent = transform;
			src = new Source();
			src.audio = go.AddComponent<AudioSource>();
			m_sources[key] = src;
		}
		// Normal mode returns the source untouched if the same file is already playing on this
		// key. Force mode, a different file, or a stopped source falls through and restarts.
		if (mode == PlayMode.Normal && src.file == file && src.audio.isPlaying)
		{
			return src.audio;
		}
		// Stopped before reassigning, so the old clip does not keep playing while the new one
		// loads.
		src.audio.Stop();
		src.vol = vol;
		src.file = file;
		src.volume = volume;
		// For example, a table volume of 0.8 with a call volume of 0.5 gives 0.4. src.volume keeps
		// the 0.5 so ResetSoundSourceVolume can recompute the product.
		src.audio.volume = GetVolume(key, vol) * volume;
		src.audio.pitch = pitch;
		src.audio.loop = loop;
		// Captured for the load callback, which may run after Play has returned.
		AudioSource audio = src.audio;
		AssetbundleLoader2.getInstance().Load(AB_FOLDER + file + AB_EXT, (Object obj) =>
		{
			// 読み込み中に別の音に替わっていたら鳴らさない.
			if (src.file != file)
			{
				return;
			}
			audio.clip = obj as AudioClip;
			if (delay > 0.0f)
			{
				audio.PlayDelayed(delay);
			}
			else
			{
				audio.Play();
			}
		});
		return audio;
	}

	public void PlayAb(string key, string vol, string file, bool loop, PlayMode mode = PlayMode.Normal)
	{
		Play(key, vol, file, 1.0f, 1.0f, loop, mode, 0.0f);
	}

	// 先に読み込んでおく.
	public void PreLoadAb(string file)
	{
		// With a null callback, the load is only requested and nothing is played.
		AssetbundleLoader2.getInstance().Load(AB_FOLDER + file + AB_EXT, (AssetbundleLoader.CallBack)null);
	}

	public void Stop(string key)
	{
		Source src;
		if (m_sources.TryGetValue(key, out src))
		{
			src.audio.Stop();
			// Clearing file makes a pending load callback for this key skip playing. It also lets
			// the next Normal Play start even the same file again.
			src.file = null;
		}
	}

	// SEを一回鳴らす(Resourcesの音).
	public void PlayOneShot(string path, float volume = 1.0f, float pitch = 1.0f)
	{
		AudioClip clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
		// Pitch is set on the shared source, so it also applies to one-shots still sounding from
		// it.
		m_se.pitch = pitch;
		m_se.PlayOneShot(clip, volume);
	}

	public void PlayDelayed(string path, float delay)
	{
		// Uses the throwaway-source path, so the source it creates waits for SimpleOneTimeCleanUp.
		SimplePlaySE(path, delay);
	}

	// 使い捨ての音源でSEを鳴らす. 鳴り終えたものはSimpleOneTimeCleanUpで消す.
	public void SimplePlaySE(string path, float delay)
	{
		AudioSource audio = gameObject.AddComponent<AudioSource>();
		audio.clip = Resources.Load(path, typeof(AudioClip)) as AudioClip;
		// Both lookups use VOL_SE, so only the effect volume from the table applies; the shared
		// source's volume set by SetVolume(float) does not.
		audio.volume = GetVolume(VOL_SE, VOL_SE);
		audio.PlayDelayed(delay);
		m_oneTimes.Add(audio);
	}

	public void SimpleOneTimeCleanUp()
	{
		// Walks backward so RemoveAt does not shift entries that have not been checked yet.
		for (int i = m_oneTimes.Count - 1; i >= 0; --i)
		{
			if (m_oneTimes[i] == null || !m_oneTimes[i].isPlaying)
			{
				if (m_oneTimes[i] != null)
				{
					Destroy(m_oneTimes[i]);
				}
				m_oneTimes.RemoveAt(i);
			}
		}
	}

	// 音量名かキーの音量.
	public void SetVolume(string name, float volume)
	{
		// Changes only the table. Sources already playing keep their volume until
		// ResetSoundSourceVolume is called with this name.
		m_volumes[name] = volume;
	}

	// PlayOneShotのSEの音量.
	public void SetVolume(float volume)
	{
		// Sets the shared one-shot source directly. This is not stored in the table, so
		// SimplePlaySE volumes are unaffected.
		m_se.volume = volume;
	}

	// 鳴っている音源に音量を反映し直す(キーか音量名で).
	public void ResetSoundSourceVolume(string name)
	{
		foreach (KeyValuePair<string, Source> pair in m_sources)
		{
			// Matches either the play key or the source's volume name. For example, VOL_BGM
			// updates every source that was played with that volume name.
			if (pair.Key == name || pair.Value.vol == name)
			{
				pair.Value.audio.volume = GetVolume(pair.Key, pair.Value.vol) * pair.Value.volume;
			}
		}
	}
}
