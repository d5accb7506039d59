/*
 * Shows a singleton popup for one card id. SetData stores the id and close callback, shows the
 * object and loads the card_s_ texture for that id into the Icon child. OnClick hides it and then
 * runs the callback.
 */
using UnityEngine;

// アイテムの詳細ポップアップ (長押しで開き, タップで閉じる).
public class CommonMiscStatus : MonoSingleton<CommonMiscStatus>
{
	bool mIsActive = false;
	int m_stdId;
	RequestManager.RequestCb mCloseCb;

	public bool isActive { get { return mIsActive; } }
	public int stdId { get { return m_stdId; } }

	public void SetData(int _stdId, RequestManager.RequestCb _closeCb, bool _isGray, bool _isNum)
	{
		m_stdId = _stdId;
		mCloseCb = _closeCb;
		mIsActive = true;
		gameObject.SetActive(true);
		UITexture icon = transform.Find("Icon").GetComponent<UITexture>();
		new TextureAssetCallBack(ref icon, "card_s_" + _stdId, null, TextureAssetCallBack.KiraEffect.None);
	}

	void OnClick()
	{
		mIsActive = false;
		gameObject.SetActive(false);
		if (mCloseCb != null)
		{
			mCloseCb();
		}
	}
}
