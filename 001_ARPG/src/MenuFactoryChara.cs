/*
 * Shows a menu guide character: loads its image, slides it up from below the screen, and then
 * opens a speech balloon whose text rotates on a timer. SetBegin activates the object, starts the
 * texture load, copies the type's messages from UserStatus and may play an entrance voice. Each
 * Update then does three things: it advances the balloon text, starts the entrance once the
 * texture is ready, and steps the position ease. SetEnd either hides the character at once while
 * it is still loading, or eases it back down and deactivates it when progress reaches 0. The
 * inherited mMachineState holds these phases, and CHARA_TR_TBL gives each type's layout.
 */
using UnityEngine;
using System.Collections.Generic;

// 工房キャラクターの表示管理.
public class MenuFactoryChara : MonoBhvEx
{
	/// <summary>
	/// One balloon line. id is the 1-based message index when filled by SetMessage, and 0 when
	/// filled through voiceList. A null fileVoice means no audio.
	/// </summary>
	public class VoiceText
	{
		public int id;
		public string text;
		public string fileVoice;

		public VoiceText()
		{
			id = 0;
			text = string.Empty;
			fileVoice = null;
		}
	}

	public UITexture		m_texChara;
	public UILabel			m_voiceText;
	public Animation		m_balloonAnim;
	public UIWidget			m_ballonFrame;

	private GameData.NAVI_CHARA_TYPE m_type;
	private TextureAssetCallBack m_texCallBack;

	// 登場・退場用
	private Dictionary<GameData.NAVI_CHARA_TYPE, bool> m_IsPlayApperVoiceList;
	private CustomEase.EaseVal mPosEv;
	private Vector3 sPos;
	private Vector3 ePos;
	private Vector3 nowPos;

	/// <summary>
	/// Start point of the entrance ease and end point of the exit ease; the table's y is the other
	/// end.
	/// </summary>
	private static readonly float	mHiddenYPos	= -680f;

	// －－－－－－－－－－－－－－－－－－－－
	// ボイス用テキストリスト.
	// voicePos は吹き出しの中央指定, ballonW は吹き出しの幅.
	private List<VoiceText> m_voiceList;
	private int m_voiceId;
	/// <summary>
	/// MaxValue keeps the text from rotating. Setting it to 0 makes UpdateVoice call SetVoice on
	/// the next frame, because Time.time is then larger.
	/// </summary>
	private float m_voiceTime = float.MaxValue;
	
	private readonly string		ANIM_BALLOON_NAME = "MenuCharaBalloon";

	class CharaTr {
		public Vector3 charaPos;
		public Vector3 voicePos;
		public int ballonW;
		/// <summary>
		/// Null arguments fall back to the defaults, so PHARMACY gets character (-294,-112),
		/// balloon (0,255) and width 290.
		/// </summary>
		public CharaTr(Vector3? _charaPos=null, Vector3? _voicePos=null, int _ballonW=290) {
			charaPos = _charaPos ?? new Vector3( -294, -112, 0);
			voicePos = _voicePos ?? new Vector3(0, 255, 0);
			ballonW = _ballonW;
		}
	}
	Dictionary<GameData.NAVI_CHARA_TYPE, CharaTr> CHARA_TR_TBL = new Dictionary<GameData.NAVI_CHARA_TYPE, CharaTr>() {
		{GameData.NAVI_CHARA_TYPE.PHARMACY,		new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.MATERIAL,		new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.MAGIC,		new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.TRAIN,		new CharaTr(	new	Vector3(-294,  -73, 0),		new	Vector3(-70, 178, 0),		230)},
		{GameData.NAVI_CHARA_TYPE.EVO,			new CharaTr(	new	Vector3(-294,  -73, 0),		new	Vector3(-66, 178, 0),		244)},
		{GameData.NAVI_CHARA_TYPE.ADDON,		new CharaTr(	new	Vector3(-294,  -73, 0),		new	Vector3(-59, 178, 0),		250)},
		{GameData.NAVI_CHARA_TYPE.MISSION_LIST,	new CharaTr(	new	Vector3(-311, -110, 0),		new	Vector3( -10, 250, 0),		290)},
		{GameData.NAVI_CHARA_TYPE.MISSION_CLEAR,new CharaTr(	new	Vector3(-311, -110, 0),		new	Vector3( -10, 250, 0),		290)},
		{GameData.NAVI_CHARA_TYPE.SHOP,			new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.RARE_STONE,	new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.EVENT1,		new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.EVENT2,		new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.CP_PURCHASE,	new CharaTr(	null,							null,							290)},
		{GameData.NAVI_CHARA_TYPE.ARTIFACT,		new CharaTr(	new	Vector3(-294, -123, 0),		new	Vector3(-66, 255, 0),		230)},
		{GameData.NAVI_CHARA_TYPE.GRAND_BATTLE,	new CharaTr(	new	Vector3(-294, -123, 0),		new	Vector3(-66, 255, 0),		230)},
	};

	/// <summary>
	/// Types missing from the table, such as GUILD_SHOP, use the MISSION_LIST layout.
	/// </summary>
	CharaTr GetCharaTr(GameData.NAVI_CHARA_TYPE type) {
		if(CHARA_TR_TBL.ContainsKey(m_type)){
			return CHARA_TR_TBL[m_type];
		}
		return CHARA_TR_TBL[GameData.NAVI_CHARA_TYPE.MISSION_LIST];
	}
	
	/// <summary>
	/// Replaces the messages with plain text that has no voice file and restarts the balloon
	/// animation. Because SetVoice increments before it displays, the first text shown is the one
	/// after the randomly picked index.
	/// </summary>
	public List<string> voiceList { set
	{
		m_voiceList = new List<VoiceText>();
		for(int i=0; i < value.Count; ++i){
			VoiceText data = new VoiceText();
			data.text = value[i];
			m_voiceList.Add(data);
		}
	
		m_balloonAnim.Play( ANIM_BALLOON_NAME );
		m_voiceTime = 0f;
		m_voiceId = UnityEngine.Random.Range(0, m_voiceList.Count);
	}}
    
	//-----------------------------------------------.
	// 初期化 / 破棄.
	//-----------------------------------------------.

	protected override void OnInit()
	{
		// Starts hidden; SetBegin activates it again.
		gameObject.SetActive(false);
	}
	
	protected override void LateInit()
	{
		mPosEv = new CustomEase.EaseVal();
		mPosEv.SetEaseEquation( new CustomEase.EaseVal.EaseEq(CustomEase.EaseFunc.CubicOut) );

		// 画面外からスタートする
		nowPos = transform.localPosition;
		nowPos.y = mHiddenYPos;
        transform.localPosition = nowPos;


		// 登場ボイスList
		m_IsPlayApperVoiceList = new Dictionary<GameData.NAVI_CHARA_TYPE, bool>(){
			{GameData.NAVI_CHARA_TYPE.PHARMACY, false},
			{GameData.NAVI_CHARA_TYPE.MATERIAL, false},
			{GameData.NAVI_CHARA_TYPE.MAGIC, false},
			{GameData.NAVI_CHARA_TYPE.TRAIN, false},
			{GameData.NAVI_CHARA_TYPE.EVO, false},
			{GameData.NAVI_CHARA_TYPE.ADDON, false},
			{GameData.NAVI_CHARA_TYPE.MISSION_LIST, false},
			{GameData.NAVI_CHARA_TYPE.MISSION_CLEAR, false},
			{GameData.NAVI_CHARA_TYPE.SHOP, false},
			{GameData.NAVI_CHARA_TYPE.RARE_STONE, false},
			{GameData.NAVI_CHARA_TYPE.EVENT1, false},
			{GameData.NAVI_CHARA_TYPE.EVENT2, false},
			{GameData.NAVI_CHARA_TYPE.CP_PURCHASE, false},
			{GameData.NAVI_CHARA_TYPE.ARTIFACT, false},
			{GameData.NAVI_CHARA_TYPE.GRAND_BATTLE, false},
			{GameData.NAVI_CHARA_TYPE.GUILD_SHOP, false},
		};
	}
	
	protected override void UnLateInit()
	{
	}
	
	//-----------------------------------------------.
	// 更新.
	//-----------------------------------------------.
	
	// 更新処理.
	void Update()
	{
		UpdateVoice();
		SetBeginAnim();

		// 登場・退場演出
		if(mPosEv.Step())
		{
			float prog = mPosEv.Get();
			nowPos = sPos+(ePos-sPos) * mPosEv.Get();
			transform.localPosition = nowPos;
			// Exact comparisons, so this depends on the ease ending exactly on 1 or 0. At 1 the
			// balloon opens; at 0 the object deactivates.
			if(prog == 1.0f){
				// 登場演出後
				EventSetVoiceOpen();
			}
			else if(prog == 0.0f){
				// 退場演出後
				gameObject.SetActive(false);
			}
		}
	}
	//-----------------------------------------------.
	// 表示処理.
	//-----------------------------------------------.
	public void SetBegin(GameData.NAVI_CHARA_TYPE _type, bool startWzVoice = true){
		SetBegin(_type, 0, startWzVoice);
	}

	/// <summary>
	/// Activating makes SetBeginAnim wait for the texture. The object is activated before SetData
	/// so that Update runs.
	/// </summary>
	public void SetBegin(GameData.NAVI_CHARA_TYPE _type, int event_id, bool startWzVoice = true)
    {
		SecureInit();
		mMachineState = MachineState.Activating;
		m_type = _type;
        
		gameObject.SetActive(true);
        
		SetData(event_id, startWzVoice);
        
		Dorbetor.Log.i("Chara SetBegin");
	}
    
    /// <summary>
    /// 動画再生用に原点の位置を指定する
    /// </summary>
    /// <param name="pos"></param>
    public void SetEvPosHack(Vector3 pos)
    {
        // Equal ends give a fixed position at any progress. SetBeginAnim overwrites both when the
        // texture becomes ready, so this only lasts if it is called after that.
        sPos = ePos = pos;
    }


	void SetBeginAnim(){
		// Runs only while Activating, so the entrance starts once per SetBegin.
		if(mMachineState != MachineState.Activating){
			return;
		}

		// 登場演出
		if(m_texCallBack != null && m_texCallBack.IsReady)
		{
			// キャラクターの表示.
			mMachineState = MachineState.Activated;
			m_texChara.color = new Color(1,1,1,1);
            m_texChara.gameObject.SetActive(true);

			Vector3 v = GetCharaTr(m_type).charaPos;
			sPos = new Vector3( v.x, mHiddenYPos, 0 );
			ePos = new Vector3( v.x, v.y, 0 );
			// Eases progress to 1 over 0.4, which moves the character from hidden to its table
			// position.
			mPosEv.To(1.0f, 0.4f);

            //セリフの設定
            SetVoice();

			Dorbetor.Log.i("Chara SetBeginAnim");
		}
	}

    
	public void SetEnd(){
		// No entrance has started yet, so the load is stopped and the object hidden at once
		// without the exit ease.
		if(mMachineState == MachineState.Activating){
			if(m_texCallBack != null){
				m_texCallBack.stop = true;
			}
			mMachineState = MachineState.Deactivating;
			m_balloonAnim.gameObject.SetActive(false);
			gameObject.SetActive(false);
			if(m_IsPlayApperVoiceList.ContainsKey(m_type)){
				m_IsPlayApperVoiceList[m_type] = false;
			}
			return;
		}
		
		if(m_texCallBack != null){
			m_texCallBack.stop = true;
		}
		mMachineState = MachineState.Deactivating;
		SetEndAnim();
	}

	void SetEndAnim(){
		// Eases progress back to 0; Update deactivates the object when it arrives.
		mPosEv.To(0.0f, 0.4f);
		m_balloonAnim.gameObject.SetActive(false);
		if(m_IsPlayApperVoiceList.ContainsKey(m_type)){
			m_IsPlayApperVoiceList[m_type] = false;
		}
	}

    //吹き出しは別タイミングでオープン
	public void EventSetVoiceOpen()
    {
		// セリフ吹き出し.
		if(m_voiceList == null){
			return;
		}
		if(m_voiceList.Count == 0){
			return;
		}
		// The balloon opens only when there is at least one message.
		m_balloonAnim.gameObject.SetActive(true);
		
	}
	
	// キャラクターの設定をセットする.
	void SetData(int event_id, bool startWzVoice)
    {
		// If the user data lacks this type, no texture is loaded and the state jumps straight to
		// Activated, so the entrance ease never starts. SetMessage also leaves the message list
		// unchanged.
		bool hasKey = Singleton<UserStatus>.GetInstance().gameNaviCharas.ContainsKey(m_type);
		if(!hasKey){
			if(m_texCallBack != null){
				m_texCallBack.stop = true;
			}
			m_texCallBack = null;
			Dorbetor.Log.e("null pointer; NaviChara type(" + m_type + ") is not setting.");
			mMachineState = MachineState.Activated;
		}else{
			if(m_texCallBack != null){
				// The previous loader is flagged to stop before it is replaced.
				m_texCallBack.stop = true;
			}
			m_texCallBack = new TextureAssetCallBack(ref m_texChara, string.Empty,
					"Menu/" + Singleton<UserStatus>.GetInstance().gameNaviCharas[m_type].fileChara + ".png");
		}
		
		// 表示メッセージの設定
		SetMessage(hasKey, event_id);

		// Uses the index that SetMessage just picked. The flag stays set until SetEnd clears it.
		if (startWzVoice && m_IsPlayApperVoiceList.ContainsKey(m_type) && !m_IsPlayApperVoiceList[m_type])
        {
            PlayVoice();
			m_IsPlayApperVoiceList[m_type] = true;
		}
        
        //キャラクターごとの、吹き出しパラメータ設定
        var tr = GetCharaTr(m_type);
        
        m_balloonAnim.gameObject.transform.localPosition = tr.voicePos;
        
        m_ballonFrame.width = tr.ballonW;
        //吹き出しが伸びた分テキスト枠もずらす
        m_voiceText.width = m_ballonFrame.width - 30;
		// The text box is 30 narrower than the balloon. For width 290 the text width is 260, so x
		// = 7 - 130 = -123, and y = 16 + height/2.
		m_voiceText.transform.localPosition = new Vector3(7.0f - m_voiceText.width/ 2f, 16.0f + m_voiceText.height / 2f, 0.0f);
        
        //ボタン押下時の当たり判定も吹き出しの幅に合わせて変更しておく
        BoxCollider co = m_balloonAnim.transform.GetComponent<BoxCollider>();
        Vector3 size = co.size;
        // The button hit area follows the balloon width.
        size.x = m_ballonFrame.width;
        co.size = size;
    }

	// messagesのうち、対応するNaviCharaTypeのものを取り出す
	void SetMessage(bool hasKey, int event_id=0) {
		if(!hasKey){
			return;
		}
		m_voiceList = new List<MenuFactoryChara.VoiceText>();
		var messages =  Singleton<UserStatus>.GetInstance().gameNaviCharas[m_type].messages(event_id);
        var messagesCount = messages.Count;
        for (int i = 0; i < messagesCount; ++i)
        {
	        VoiceText data = new VoiceText();
            // ids are 1-based.
            data.id = i + 1;
	        data.text = messages[i].message;
	        data.fileVoice = messages[i].fileVoice;
	        m_voiceList.Add(data);
        }
		m_voiceTime = 0f;
		// A random start index, so the first text shown varies between openings.
		m_voiceId = UnityEngine.Random.Range(0, m_voiceList.Count);
	}

	// ボイスの更新.
	void UpdateVoice(){
		if(m_voiceList == null){
			m_voiceText.text = string.Empty;
			return;
		}
		if(m_voiceList.Count == 0){
			return;
		}
		// Rotates the text once the scheduled time has passed.
		if(m_voiceTime< Time.time){
			SetVoice();
		}
	}
	
	// ボイスの設定.
	public void SetVoice()
    {
		if(!Singleton<UserStatus>.GetInstance().gameNaviCharas.ContainsKey(m_type)){
			return;
		}
		// Increments and wraps before displaying. With 3 messages and index 2, index 0 is shown.
		m_voiceId++;
		if(m_voiceId >= m_voiceList.Count){
			m_voiceId = 0;
		}
		m_voiceText.text = Utility.ConvMesString(m_voiceList[m_voiceId].text);
		
		// The next rotation comes after the type's voiceTime.
		m_voiceTime = Time.time + Singleton<UserStatus>.GetInstance().gameNaviCharas[m_type].voiceTime;
		// Replays the balloon pop only when there are several messages to switch between.
		if( m_voiceList.Count > 1 ){
			m_balloonAnim.Stop();
			m_balloonAnim.Play( ANIM_BALLOON_NAME );
		}
	}
	
	// ボイスの再生(工房受付、工房素材錬成とか).
	public void PlayVoice()
    {
		if( m_voiceList==null || m_voiceList.Count == 0){
			return;
		}
        
		// Keeps the index in range after the list was replaced with a shorter one.
		if(m_voiceList.Count <= m_voiceId){
			m_voiceId = 0;
		}

		if( !string.IsNullOrEmpty(m_voiceList[m_voiceId].fileVoice) ){
			// The type name is passed as the first argument, and the voice plays only when a file
			// is set.
			SoundManager.GetInstance().PlayAb( m_type.ToString(), SoundManager.VOL_VOICE, m_voiceList[m_voiceId].fileVoice, false, SoundManager.PlayMode.Normal );
		}
	}

	/// <summary>
	/// True after the entrance has started, or straight after SetBegin when the type's data was
	/// missing.
	/// </summary>
	public bool isReady(){
		return mMachineState == MachineState.Activated;
	}
}
