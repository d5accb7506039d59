/*
 * Requests an asset from the bundle loader when constructed. When the asset arrives, it goes on
 * the given UITexture, m_isReady is set and the optional callback receives the texture's
 * GameObject. If stop was set before then, or the texture is gone, the texture is left as it is
 * and the callback is not called.
 */
using UnityEngine;

/// <summary>
/// アセットバンドルのテクスチャをUITextureに貼る.
/// パスを渡さないときはアセット名をそのまま読む.
/// </summary>
public class TextureAssetCallBack : AssetCallBackBase
{
	public delegate void CallBack(GameObject go);

	// キラ演出.
	public enum KiraEffect
	{
		None,
	}

	// 立てると読み込み後に貼らない(別の画像に替わったとき).
	public bool stop = false;

	private UITexture m_texture;
	private CallBack m_callBack;
	private KiraEffect m_kira;

	public TextureAssetCallBack(ref UITexture texture, string assetName, CallBack callBack = null, KiraEffect kira = KiraEffect.None)
		: this(ref texture, assetName, string.Empty, callBack, false, kira)
	{
	}

	public TextureAssetCallBack(ref UITexture texture, string assetName, string path, CallBack callBack = null, bool isCache = false, KiraEffect kira = KiraEffect.None)
	{
		m_texture = texture;
		m_assetName = assetName;
		m_callBack = callBack;
		m_kira = kira;
		m_isReady = false;
		// A null or empty path falls back to the asset name.
		AssetbundleLoader2.getInstance().Load(string.IsNullOrEmpty(path) ? assetName : path, OnLoaded);
	}

	void OnLoaded(Object obj)
	{
		if (stop || m_texture == null)
		{
			return;
		}
		// A loaded object that is not a Texture leaves the texture empty, yet m_isReady is still
		// set.
		m_texture.mainTexture = obj as Texture;
		m_isReady = true;
		if (m_callBack != null)
		{
			m_callBack(m_texture.gameObject);
		}
	}
}
