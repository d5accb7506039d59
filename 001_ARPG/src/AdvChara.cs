/*
 * Shows one character portrait using two texture slots: the show slot holds the incoming picture
 * and the hide slot carries the outgoing one. SetShow starts an asynchronous load, and its
 * callback slides and fades the show slot in. SetHide copies the current picture into the hide
 * slot and slides it out. isAct stays set from either call until the position tween finishes.
 * SetChange instead swaps the picture in place on a later Update, without animation.
 */
using System;
using UnityEngine;

public class AdvChara : MenuBase
{
	//デフォルト値
	readonly Color DISABLE_COLOR = new Color(0.49f, 0.49f, 0.49f, 1f);
	/// <summary>
	/// Depth given to the hide slot while enabled; the show slot gets one more (51), so it draws
	/// above the hide slot.
	/// </summary>
	readonly int	ENABLE_DEPTH = 50;
	
	Vector3		m_showPos;				//表示位置
	Vector3		m_hidePos;				//消える位置
	
	int			m_showDepth;			//表示時の優先度
	int			m_hideDepth;			//消える優先度
	
	UITexture	m_showTex;				//表示中のキャラ
	UITexture	m_hideTex;				//消える側のキャラ
	
	Texture		m_abTex;				//切り替え先の画像
	AssetCallBackBase m_cb;
	
	bool		m_isShow;				//表示中かどうか
	bool		m_isAct;				//アクション中かどうか
	bool		m_isRev;				//反転しているか
	
	float		m_animTime = 0.5f;		//表示/消える動作の時間
	float		m_scale = 1.0f;			//表示するキャラのサイズ
	
	TweenPosition		m_showPosAnim;
	TweenAlpha			m_showAlphaAnim;
	TweenPosition		m_hidePosAnim;
	TweenAlpha			m_hideAlphaAnim;
	
	// アクション中か
	public  bool isAct	{ get { return m_isAct; } }
	
	//リクエスト中
	public bool isRequesting
	{
		// False before any SetShow has created a callback; after that, true until that load
		// reports ready.
		get
		{
			if (m_cb == null)
				return false;
			
			return !m_cb.IsReady;
		}
	}
	
	void Awake()
	{
		m_showTex = transform.SafeFind("ShowTex").GetSafeComponent<UITexture>();
		m_hideTex = transform.SafeFind("HideTex").GetSafeComponent<UITexture>();
		
		m_showPos = m_showTex.transform.localPosition;
		m_hidePos = m_showPos;
		// The off-screen point doubles the x offset: a show position at x = -200 gives -400. A
		// show position at x = 0 leaves both points equal, so the picture only fades.
		m_hidePos.x = m_hidePos.x*2;
		
		// Saved so that SetEnable(false) can return both slots to these depths after ENABLE_DEPTH
		// has overridden them.
		m_showDepth = m_showTex.depth;
		m_hideDepth = m_hideTex.depth;
	}
	
	void OnEnable()
	{
		m_showTex.color = new Color(1, 1, 1, 0);
		m_hideTex.color = new Color(1, 1, 1, 0);
	}
	
	void Start()
	{
		OnEnable();
	}
	
	void Update()
	{
		UpdateChangeTex();
		
		// Keeps the show slot invisible every frame after a full hide, whatever else has changed
		// its color.
		if (!m_isShow)
			m_showTex.color = new Color(1, 1, 1, 0);
	}
	
	//表示
	//preview 表示する素材のファイル名
	public void SetShow(string _asset, bool _isRev, bool _isEnable=true, float _time=0.5f)
	{
		Dorbetor.Log.i("Adv: Show " + gameObject.name);
		
		//すでにキャラがいる場合
		if (m_isShow)
		{
			// The same picture is already up, so there is no reload or animation, only optional
			// re-enabling.
			if (m_showTex.mainTexture!=null && 0 == (m_showTex.mainTexture.name.CompareTo(_asset)))
			{
				//有効であれば、明度を上げる
				if (_isEnable)
					SetEnable(true);
				return ;
			}
			
			// A different picture is up: it moves to the hide slot and slides out. Passing true
			// keeps m_isShow set, because a new picture is about to arrive.
			SetHide(_time, true);
		}
		
		string folderName = "Map/";

		// SetShowCb runs when this load completes, and isRequesting reports its progress through
		// m_cb.
		m_cb = new TextureAssetCallBack(ref m_showTex, _asset, folderName + _asset + ".jpg", SetShowCb);
		
		m_showTex.color = new Color(1, 1, 1, 0);	// Translucent in preparation for render.
		
		//反転させるか
		m_isRev = _isRev;
		// A negative x scale mirrors the picture horizontally; for example, scale 0.8 reversed
		// gives (-0.8, 0.8, 0.8).
		if (_isRev)
			m_showTex.transform.localScale = new Vector3(-m_scale, m_scale, m_scale);
		else
			m_showTex.transform.localScale = new Vector3(m_scale, m_scale, m_scale);
		
		if (_isEnable)
		{
			// Congestion depth for force to front
			m_showTex.depth = ENABLE_DEPTH + 1;
			m_hideTex.depth = ENABLE_DEPTH;
		}
		
		m_animTime = _time;
		
		//コールバック待ち
		m_isAct		= true;
		m_isShow	= true;
	}
	
	//表示コールバック
	void SetShowCb(GameObject go)
	{
		Dorbetor.Log.i("Adv: ShowCb " + gameObject.name);
		
		//表示させる
		SetBeginAnim();
		
		// Only the slide's finish is hooked. The fade is 0.05 s shorter (0.45 s against 0.5 s), so
		// the picture is already opaque by then.
		EventDelegate.Set(m_showPosAnim.onFinished, OnFinishTween);
	}
	
	//変更
	// 表示されている立ち絵の画像を変更する
	// preview 表示する立ち絵のファイル名
	// isRev 反転させるか
	// isEnable 有効にするかどうか
	public void SetChange(string _asset, bool _isRev, bool _isEnable=true)
	{
		// AbCallBack stores the result, and UpdateChangeTex applies it on a later Update, so the
		// picture swaps after this call returns.
		AssetbundleLoader2.getInstance().Load("Card/" + _asset + ".png", AbCallBack);
		
		// Only stored here; the mirrored scale is applied when SetChangeCb is called.
		m_isRev = _isRev;
		
		if (_isEnable)
		{
			m_showTex.depth = ENABLE_DEPTH + 1;
			m_hideTex.depth = ENABLE_DEPTH;
		}
		
		m_showTex.color = new Color(1, 1, 1, 1);
	}
	
	//キャラクターの立ち絵の画像を変更するコールバック
	// isRev 立ち絵を反転させるかどこ　true:反転させる
	public void SetChangeCb()
	{
		if (m_isRev)
			m_showTex.transform.localScale = new Vector3(-m_scale, m_scale, m_scale);
		else
			m_showTex.transform.localScale = new Vector3(m_scale, m_scale, m_scale);
	}
	
	//AB読み込みコールバック
	public void AbCallBack(UnityEngine.Object _obj)
	{
		m_abTex = (Texture)_obj;
	}
	
	//テクスチャの変更を行う
	void UpdateChangeTex()
	{
		if (m_abTex != null)
		{
			m_showTex.mainTexture = m_abTex;
			m_abTex = null;
		}
	}
	
	//開始時のアニメーション
	void SetBeginAnim()
	{
		SetTweenPosition(m_showTex.gameObject, ref m_showPosAnim,
			m_hidePos, m_showPos, m_animTime,
			UITweener.Method.EaseIn);
		
		SetTweenAlpha(m_showTex.gameObject, ref m_showAlphaAnim, 0.0f, 1.0f, m_animTime-0.05f,
			UITweener.Method.EaseIn);
	}
	
	//終了時のアニメーション
	void SetEndAnim()
	{
		SetTweenPosition(m_hideTex.gameObject, ref m_hidePosAnim,
			m_showPos, m_hidePos, m_animTime,
			UITweener.Method.EaseIn);
		
		SetTweenAlpha(m_hideTex.gameObject, ref m_hideAlphaAnim, 1.0f, 0.0f, m_animTime-0.05f,
			UITweener.Method.EaseIn);
	}
	
	//非表示化
	public void SetHide(float _time=0.5f, bool _isShow=false)
	{
		//表示していなければ変更しない
		if (!m_isShow)
			return ;
		
		m_animTime = _time;
		m_isShow = _isShow;
		
		// The outgoing picture, its mirroring and its current tint move to the hide slot, so it
		// can animate out while the show slot is reused.
		m_hideTex.mainTexture					= m_showTex.mainTexture;
		m_hideTex.transform.localScale			= m_showTex.transform.localScale;
		m_hideTex.color							= m_showTex.color;
		
		if (!_isShow)
			m_showTex.color = new Color(1, 1, 1, 0);
		
		SetEndAnim();
		m_isAct = true;
		EventDelegate.Set(m_hidePosAnim.onFinished, OnFinishTween);
	}
	
	//有効か無効化
	public void SetEnable(bool _isEnable)
	{
		//表示していなければ変更しない
		if (!m_isShow)
			return ;
		
		if (_isEnable)
		{
			m_showTex.color = new Color(1, 1, 1, 1);
			m_showTex.depth = ENABLE_DEPTH + 1;
			m_hideTex.depth = ENABLE_DEPTH;
		}
		else
		{
			//色を暗くするだけ
			m_showTex.color = DISABLE_COLOR;
			// Disabling dims the picture to grey and restores the saved depths, so it no longer
			// draws in front.
			m_showTex.depth = m_showDepth;
			m_hideTex.depth = m_hideDepth;
		}
	}
	
	//終了アニメーションが終わった
	public void OnFinishTween()
	{
		m_isAct	= false;
	}
	
	//キャラを振るわせる
	public void SetShake()
	{
		// Each effect plays a named clip on this object's Animation component and does nothing
		// while no character is shown.
		if (!m_isShow)
			return ;
		
		
		GetComponent<Animation>().Play("AdvCharaShake");
	}
	
	//キャラが縦に振るえる
	public void SetShakeV()
	{
		if (!m_isShow)
			return ;
		
		
		GetComponent<Animation>().Play("AdvCharaShakeV");
	}
	
	//キャラが横に振るえる
	public void SetShakeH()
	{
		if (!m_isShow)
			return ;
		
		
		GetComponent<Animation>().Play("AdvCharaShakeH");
	}
	
	//キャラが横に振るえる
	public void SetShakeS()
	{
		if (!m_isShow)
			return ;
		
		
		GetComponent<Animation>().Play("AdvCharaShakeS");
	}
	
	//キャラをゆらゆらさせる
	public void SetBlur()
	{
		if (!m_isShow)
			return ;
		
		
		GetComponent<Animation>().Play("AdvCharaBlur");
	}
	
	//サイズを設定する
	public void SetScale(float _scale, bool _isRev)
	{
		// Affects only the show slot; the hide slot picks up this scale when SetHide copies it.
		m_isRev = _isRev;
		m_scale = _scale;
		
		if (_isRev)
			m_showTex.transform.localScale = new Vector3(-m_scale, m_scale, m_scale);
		else
			m_showTex.transform.localScale = new Vector3(m_scale, m_scale, m_scale);
	}
	
	void OnDestroy()
	{
		m_abTex = null;
	}
}
