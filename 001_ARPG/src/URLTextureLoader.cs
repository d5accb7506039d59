/*
 * Downloads an image with WWW in a coroutine and puts it on the UITexture. ResetTexture shows the
 * blank texture and clears the URL. Each SetURL starts its own download, and only the latest URL
 * is applied: an older download finds the URL changed and drops its result.
 */
using System.Collections;
using UnityEngine;

// URL の画像(LINE のプロフィール画像など)を読んで UITexture に貼る. 読むまでは空の画像を出す.
public class URLTextureLoader : MonoBehaviour
{
	private UITexture mTexture;
	private Texture mBlankTex;
	private string mUrl = string.Empty;

	public void SetTexture(UITexture texture, Texture blankTex)
	{
		this.mTexture = texture;
		this.mBlankTex = blankTex;
	}

	public void ResetTexture()
	{
		this.mUrl = string.Empty;
		this.mTexture.mainTexture = this.mBlankTex;
	}

	public void SetURL(string url)
	{
		this.mUrl = url;
		if (!string.IsNullOrEmpty(url))
		{
			base.StartCoroutine(this.Load(url));
		}
	}

	private IEnumerator Load(string url)
	{
		WWW www = new WWW(url);
		yield return www;
		// 読んでいる間に別の URL になったら貼らない.
		if (url != this.mUrl || !string.IsNullOrEmpty(www.error) || this.mTexture == null)
		{
			yield break;
		}
		// LoadImage replaces the 2x2 size. A failed decode leaves the current texture showing.
		Texture2D tex = new Texture2D(2, 2);
		if (tex.LoadImage(www.bytes))
		{
			this.mTexture.mainTexture = tex;
		}
	}
}
