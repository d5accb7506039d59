/*
 * A chat panel with three preset pages, a free-text input page and a log page, switched by
 * ClickTab, which shows one panel, moves the selection icon and reports whether the player is
 * typing. initPresetList must run before a preset page is shown, because setPresetTab reads its
 * rows. OnEnable installs the input handlers and pushes a gamepad event whose select button
 * presses the close button; close removes that event and clears the handlers. Typed text passes
 * the invalid-character check and a free-chat request, and only the request's OK callback sends
 * it. Preset buttons send a preset label's text directly.
 */
using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// チャット本体
/// </summary>
public class Action2DChatWindow : Base
{
	public List<Action2DChatWindowTab> m_tabList;
	/// <summary>
	/// Preset labels filled from one row of preList; the label count decides how many strings
	/// setPresetTab reads.
	/// </summary>
	public List<UILabel> m_presetList;
	public GameObject m_goPreset;
	public GameObject m_goInput;
	public GameObject m_goLog;
	public UILabel	m_logLabel;
	public UIInputLostFocusSubmit m_inputInput;
	public UILabel m_inputLabel;
	public GameObject m_selectIcon;

	/// <summary>
	/// Values double as the tab ids passed to ClickTab; the first three also index rows of preList.
	/// </summary>
	enum TAB_TYPE
	{
		PRESET1,
		PRESET2,
		PRESET3,
		INPUT,
		LOG, 
		MAX
	};

	/// <summary>
	/// Kept while the window is disabled, so OnEnable reopens the last tab; before any click it is
	/// PRESET1, the enum default.
	/// </summary>
	TAB_TYPE m_enableTab;

	/// <summary>
	/// Found once on the first OnEnable and reused afterwards.
	/// </summary>
	Transform mCloseBtnTran;

	void Awake()
	{
		Dorbetor.Log.level(Dorbetor.Log.LEVEL.VERBOSE);
		m_inputInput.defaultText = "タップで入力します";
	}

	void Start()
	{
	}

	void OnInputSubmit()
	{
		// Submission goes ahead only when the validator returns false.
		var bad = ArpgExtensions.InvalidCharValidator(this.m_inputInput);
		if(bad == false)
		{
			this.SubmitInput();
		}
	}

	void OnLostFocus()
	{
		// Same check on focus loss; its result is not used here.
		ArpgExtensions.InvalidCharValidator(this.m_inputInput);
	}

	void OnEnable()
	{
		// New lists replace any earlier handlers rather than adding to them, and close sets them
		// to null, so each enable leaves one handler of each kind.
		this.m_inputInput.onSubmit = new List<EventDelegate>() { new EventDelegate(this.OnInputSubmit) };
		this.m_inputInput.onLostFocus = new List<EventDelegate>(){ new EventDelegate(this.OnLostFocus)};

		ClickTab((int)m_enableTab);
		if(mCloseBtnTran == null){
			mCloseBtnTran = ArpgExtensions.BrutalFind (transform, "Anchor/BtnClose", true);
		}
		// A new event is pushed on every enable; close removes it by matching the ClickCloseCode
		// callback.
		KeyboardGamepad.Event ev = new KeyboardGamepad.Event ();
		ev.mSelectBtnCb = new KeyboardGamepad.Event.PhyBtnDlg (this.ClickCloseCode);
		KeyboardGamepad.push (ev);

	}

	public void ClickTab(int _id)
	{
		// The id is cast without a range check; a value outside 0 to 4 matches no branch but still
		// moves the icon.
		this.m_enableTab = (TAB_TYPE)_id;
		
		Vector3 p = this.m_selectIcon.transform.localPosition;
		// The icon steps down 100 units per tab: id 0 gives y 200, id 3 gives -100, id 4 gives
		// -200.
		p.y = (int)(_id * -100f + 200f);
		this.m_selectIcon.transform.localPosition = p;
		
		if (	
		    this.m_enableTab == TAB_TYPE.PRESET1
		    ||  this.m_enableTab == TAB_TYPE.PRESET2
		    ||  this.m_enableTab == TAB_TYPE.PRESET3
		    )
		{
			this.m_goPreset.SetActive(true);
			this.m_goInput.SetActive(false);
			this.m_goLog.SetActive(false);
			// _id 0 to 2 selects the matching row of preList.
			this.setPresetTab(_id);
		}
		else if (this.m_enableTab == TAB_TYPE.INPUT)
		{
			this.m_goPreset.SetActive(false);
			this.m_goInput.SetActive(true);
			this.m_goLog.SetActive(false);
			this.m_inputInput.isSelected = true;
		}
		else if (this.m_enableTab == TAB_TYPE.LOG)
		{
			this.m_goPreset.SetActive(false);
			this.m_goInput.SetActive(false);
			this.m_goLog.SetActive(true);
		}
		// The typing flag is true only while the input page is open.
		ActionMain.getInstance().sendIsTyping(m_enableTab == TAB_TYPE.INPUT);
	}


	private void close()
	{
		this.close(false);
	}

	/// <summary>
	/// msgSent true skips the "not typing" notice; sendChatMessage passes true.
	/// </summary>
	private void close(bool msgSent)
	{
		// A fresh delegate on the same method compares equal to the pushed one, so the event can
		// be found by it.
		KeyboardGamepad.removeEventContainsCb (new KeyboardGamepad.Event.PhyBtnDlg (this.ClickCloseCode));
		if(!msgSent)
		{
			ActionMain.getInstance().sendIsTyping(false);
		}
		this.m_inputInput.onValidate = null;
		this.m_inputInput.onSubmit = null;
		this.m_inputInput.onLostFocus = null;
		this.gameObject.SetActive(false);
	}

	public void ClickCloseCode(){
		// Routes the gamepad select button through the close button's own OnClick handling.
		mCloseBtnTran.SendMessage ("OnClick");
	}
	/// <summary>
	/// 閉じるボタンクリック時のコールバック
	/// </summary>
	public void ClickClose()
	{
		SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_touch_no02");
		this.close();
		Dorbetor.Log.i("Click close");
	}

	void SetPresetStr(int _id,string _str)
	{
		this.m_presetList[_id].text = _str;
	}

	void SetLogStr(string _str)
	{
		this.m_logLabel.text = _str;
	}

	public void AddLogStr(string _str)
	{
		// The newest entry goes above the older text.
		this.m_logLabel.text = string.Format("{0}\n{1}",_str,this.m_logLabel.text);
		BoxCollider col			= this.m_logLabel.GetComponent<BoxCollider>();
		Vector2 size			= this.m_logLabel.GetComponent<UIWidget>().localSize;
		// The collider is sized to the label and its centre shifted down half the height, e.g. a
		// height of 300 gives a centre y of -150.
		col.center				= new Vector3(0, -size.y / 2f, 0);
		col.size				= size;
	}


	string[][] preList;
	/// <summary>
	/// Stores the preset rows, opens the first preset page and empties the log.
	/// </summary>
	public void initPresetList(string[][] list)
	{
		this.preList = list;
		ClickTab(0);
		this.SetLogStr(string.Empty);
	}

	void setPresetTab(int id)
	{
		// Each row must hold at least as many strings as there are preset labels.
		string[] presets = this.preList[id];
		int n = this.m_presetList.Count;
		for(int i = 0; i < n; i++)
		{
			SetPresetStr(i,presets[i]);
		}
	}

	void sendChatMessage(string msg)
	{
		ActionMain.getInstance().sendChatMessage(msg, false);
		SoundManager.GetInstance().PlayOneShot("Sound/SeSystem/sys_send01");
		this.close(true);	
		Dorbetor.Log.d(msg);
	}

	private void SubmitInput()
	{
		// The text is read from the label, not from the input's value.
		string msg = this.m_inputLabel.text;
		if(msg.Length <= 0)
		{
			return;
		}


		// Both fields are cleared before the request; msg is captured by the callback, so the text
		// is still sent.
		this.m_inputLabel.text = this.m_inputInput.value = string.Empty;
		int roomId = (int) ActionMain.getInstance().getRoomId();
		RequestManager.RequestCb OkCallBack;

		OkCallBack = delegate() {
			this.sendChatMessage(msg);
		};

		// The message is sent and the window closed only when the OK callback runs.
		MonoSingleton<RequestManager>.GetInstance().RequestMeetingFreeChat(OkCallBack, roomId, msg);
	}


	void ButtonUp(Action2D.Button b)
	{
		// The button value minus 15 gives the preset label index, e.g. value 15 selects label 0.
		int n = (int)b - 15;
		this.sendChatMessage(this.m_presetList[n].text);
	}

	void ButtonDown(Action2D.Button b)
	{

	}
}
