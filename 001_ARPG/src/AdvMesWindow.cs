/*
 * Shows story text with a typewriter reveal inside a window that scales open and shut. SetShow and
 * SetHide start a 0.5s scale tween and set m_isAct until OnFinishTween clears it. While the window
 * is tweening or closed, SetMesString reveals nothing. Otherwise the reveal moves ahead about one
 * character every 0.05s. isActMes stays true until all the text is out and no tween runs;
 * AdvController uses it to choose between finishing the text and advancing.
 */
using UnityEngine;

public class AdvMesWindow : MenuBase
{
	// メンバ変数
	UILabel m_mesStr;			// メッセージ
	GameObject m_goName;	// 名前
	UILabel m_nameStr;		// 名前文字列オブジェクト
	GameObject m_goCursor;// カーソル
	int m_mesDispLoc;			// 表示文字位置
	float m_mesDispTime;	// 表示時間
	bool m_isAct;					// アニメーションフラグ
	TweenScale m_anim;		// アニメーションコンポーネント
	bool m_isClose = true;// 解放中フラグ
	string m_message = string.Empty;					// 文字列
	float m_mesDispTimeSetting = 0.05f;			// 表示時間設定
	
	// プロパティ
	public bool isAct { get {
		return m_isAct;
	}}
	public bool isActMes { get {
		return (m_mesDispLoc < m_message.Length || m_isAct);
	}}
	
	/// <summary>
	/// 生成コンストラクタ.
	/// </summary>
	void Awake()
	{
		// データ取得
		m_mesStr = transform.SafeFind("MessageStr").GetSafeComponent<UILabel>();
		m_goName = transform.SafeFind("NameFrame").gameObject;
		m_nameStr = m_goName.transform.SafeFind("NameStr").GetSafeComponent<UILabel>();
		m_goCursor = transform.SafeFind("Cursor").gameObject;
		m_goCursor.SetActive(false);
		m_nameStr.text = string.Empty;
		m_mesStr.text = string.Empty;
		// Starts at zero scale, which matches m_isClose being true, so the first SetShow opens the
		// window.
		transform.localScale = Vector3.zero;
	}
	
	// 初期化
	void Start()
	{
	}
	
	// 更新
	void Update()
	{
		// メッセージ
		SetMesString();
		// カーソル
		if( m_message.Length > 0 && m_mesDispLoc >= m_message.Length )
		{	// 表示
			if( m_goCursor.activeSelf == false )
			{
				m_goCursor.SetActive( true );
			}
		}
		else
		{	// 非表示
			if( m_goCursor.activeSelf == true )
			{
				m_goCursor.SetActive( false );
			}
		}
	}
	
	/// <summary>
	/// Show.
	/// </summary>
	public void SetShow( string _mes )
	{
		if( string.IsNullOrEmpty( _mes ) || _mes.CompareTo( "null" ) == 0 )
		{
			m_message = string.Empty;
		}
		else
		{
			m_message = Utility.ConvMesString( _mes, true );
		}
		m_mesDispLoc = 0;
		m_mesDispTime = Time.realtimeSinceStartup;
		// Only a closed window tweens open; an open one just restarts the reveal with the new
		// text.
		if( m_isClose )
		{
			SetTweenScale( gameObject, ref m_anim, 0.0f, 1.0f, 0.5f, UITweener.Method.EaseIn );
			m_isClose = false;
			m_isAct = true;
			EventDelegate.Set( m_anim.onFinished, OnFinishTween );
		}
	}
	
	/// <summary>
	/// Hide.
	/// </summary>
	public void SetHide()
	{
		if( m_isClose )
		{
			return;
		}
		SetTweenScale( gameObject, ref m_anim, 1.0f, 0.0f, 0.5f, UITweener.Method.EaseIn );
		m_isClose = true;
		m_isAct = true;
		EventDelegate.Set( m_anim.onFinished, OnFinishTween );
	}
	
	/// <summary>
	/// Set Name.
	/// </summary>
	public void SetName( string _name )
	{
		if( string.IsNullOrEmpty( _name ) || ( _name != null && _name.CompareTo( "null" ) == 0 ) )
		{	// 非表示
			if( m_goName.activeSelf )
			{
				m_goName.SetActive( false );
			}
			return;
		}
		// 表示
		if( m_goName.activeSelf == false )
		{
			m_goName.SetActive( true );
		}
		if( m_nameStr.text.CompareTo( _name ) != 0 )
		{
			m_nameStr.text = _name;
			// A change of speaker name delays the start of the reveal by 0.5s.
			m_mesDispTime = Time.realtimeSinceStartup + ( 0.5f );
		}
	}
	
	/// <summary>
	/// Set Display All Message.
	/// </summary>
	public void SetDispAllMes()
	{
		m_mesDispLoc = m_message.Length;
		// Jumps the reveal to the end, so the cursor appears on the next Update.
		m_mesStr.text = m_message.Substring( 0, m_mesDispLoc );
	}
	
	/// <summary>
	/// アニメーション終了時処理
	/// </summary>
	public void OnFinishTween()
	{
		m_isAct = false;
	}

	// メッセージセット
	void SetMesString()
	{
		if( gameObject.activeSelf == false )
		{
			return;
		}
		if( m_mesStr == null || m_isAct || m_isClose == true )
		{
			return;
		}
		float sa = Time.realtimeSinceStartup - m_mesDispTime;
		if( m_message.Length > m_mesDispLoc && sa > ( m_mesDispTimeSetting ) )
		{
			// A '[' moves the reveal position ahead by 8 characters in one tick, and the clamp
			// below keeps it within the message length.
			if( m_message[m_mesDispLoc] == '[' )
			{
				m_mesDispLoc += 8;
			}
			else
			{
				++m_mesDispLoc;
			}
			if( m_message.Length <= m_mesDispLoc )
			{
				m_mesDispLoc = m_message.Length;
			}
			m_mesStr.text = m_message.Substring( 0, m_mesDispLoc );
			m_mesDispTime = Time.realtimeSinceStartup;
		}
	}

	/// <summary>
	/// Set FontSize.
	/// </summary>
	public void SetFontSize( int _size )
	{
		if( _size > 0 )
		{
			m_mesStr.fontSize = _size;
		}
		else
		{
			// Sizes of zero or below fall back to 35.
			m_mesStr.fontSize = 35;
		}
		// 再設定させるためにクリアする
		m_mesStr.text = string.Empty;
	}
}
