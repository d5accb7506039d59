/*
 * Builds and drives the battle HUD. Awake finds labels and buttons by fixed child paths, attaches
 * ButtonEvent handlers and a TouchArea, and publishes a static instance that get() returns until
 * OnDestroy. Game code pushes state in through setters such as setPlayer, setHP, setSP,
 * setSkillValue and showDamage. Button presses flow back through pushButton to the ActionPlayer
 * given to setPlayer, and only after activateVirtualKey(true) has been called. Damage numbers come
 * from a pool that grows on demand, and the meeting-room chat pages are built on its first
 * opening.
 */
using System.Collections.Generic;
using UnityEngine;
using ARPG.Action.Define;

/// <summary>
/// 戦闘画面の表示（HUD）
/// </summary>
public class Action2D : MonoBehaviour
{
	/// <summary>
	/// Cleared in OnDestroy only while it still points at this object, so destroying an older HUD
	/// does not wipe a newer one.
	/// </summary>
	static Action2D instance;

	public static Action2D get()
	{
		return instance;
	}

	/// <summary>画面のボタン</summary>
	public enum Button
	{
		Attack,
		Skill0,
		Skill1,
		Soul,
		LockOn,
		Item0,
		MeetingExit,
		MeetingRestart,
		/// <summary>
		/// Num is the count of buttons Awake wires up. The chat presets after it have no slot in
		/// the buttons array and are only sent as values to the chat window.
		/// </summary>
		Num,
		// チャットの定型文ボタン（Action2DChatWindow.ButtonUp は 15 から数える）
		ChatPreset0 = 15,
		ChatPreset1,
		ChatPreset2,
	}

	/// <summary>
	/// ボタンを押したときの呼び出し先（NGUI の OnPress で呼ぶ）
	/// </summary>
	public class ButtonEvent : MonoBehaviour
	{
		public delegate void callback(int id);

		public callback cb;
		public int id;
		public bool disabled;

		/// <summary>
		/// Fires on the press edge only, never on release, and is swallowed while disabled, a flag
		/// that setSkillValue, setSP and pushButton change.
		/// </summary>
		void OnPress(bool down)
		{
			if (down && !disabled && cb != null)
			{
				cb(id);
			}
		}
	}

	/// <summary>
	/// 画面のタッチ領域（押す・離すを操作するプレイヤーの EventMouseDown / EventMouseUp へ）
	/// </summary>
	public class TouchArea : MonoBehaviour
	{
		void OnPress(bool down)
		{
			// Guarded because a touch can arrive before setPlayer or after the HUD is gone. The
			// player object must have handlers with exactly these message names.
			if (instance != null && instance.player != null)
			{
				instance.player.SendMessage(down ? "EventMouseDown" : "EventMouseUp");
			}
		}
	}

	/// <summary>ミーティングルームの画面</summary>
	public GameObject meeting { get; private set; }

	/// <summary>
	/// Indexed by the Button value and sized to Num.
	/// </summary>
	ButtonEvent[] buttons = new ButtonEvent[(int)Button.Num];
	UILabel name_label;
	UILabel hp_label;
	UILabel sp_label;
	UILabel status_label;
	UILabel enemy_label;
	UILabel message;
	UILabel[] skill_label = new UILabel[2];
	GameObject result;
	Transform party;
	Transform damage_root;
	List<Action2DDamage> damages = new List<Action2DDamage>();
	Action2DItem item;
	ActionPlayer player;
	/// <summary>
	/// Set only by activateVirtualKey. While false, pushButton drops every press even though
	/// ButtonEvent still calls it.
	/// </summary>
	bool virtual_key;

	void Awake()
	{
		instance = this;
		Dorbetor.Scene.DontDestroyOnLoad(gameObject);
		Transform t = transform;
		name_label = t.Find("Status/Name").GetComponent<UILabel>();
		hp_label = t.Find("Status/HP").GetComponent<UILabel>();
		sp_label = t.Find("Status/SP").GetComponent<UILabel>();
		status_label = t.Find("Status/Effect").GetComponent<UILabel>();
		enemy_label = t.Find("Enemies").GetComponent<UILabel>();
		message = t.Find("Message").GetComponent<UILabel>();
		party = t.Find("Party");
		damage_root = t.Find("Damage");
		for (int i = 0; i < (int)Button.Num; ++i)
		{
			// Buttons before MeetingExit live under Buttons/ by enum name. The meeting ones live
			// under Meeting/ with the prefix removed, so MeetingExit maps to Meeting/Exit and
			// MeetingRestart to Meeting/Restart. A missing child throws here because Find returns
			// null.
			GameObject b = t.Find(i < (int)Button.MeetingExit ? "Buttons/" + (Button)i : "Meeting/" + ((Button)i).ToString().Replace("Meeting", "")).gameObject;
			buttons[i] = b.AddComponent<ButtonEvent>();
			buttons[i].id = i;
			// Every button starts with pushButton as its handler and its enum value as id.
			// setButtonDownEvent can later swap both.
			buttons[i].cb = pushButton;
		}
		t.Find("Touch").gameObject.AddComponent<TouchArea>();
		skill_label[0] = t.Find("Buttons/Skill0/Label").GetComponent<UILabel>();
		skill_label[1] = t.Find("Buttons/Skill1/Label").GetComponent<UILabel>();
		result = t.Find("Result").gameObject;
		// Result and meeting panels start hidden. enterResult and startMeetingRoom turn them on.
		result.SetActive(false);
		meeting = t.Find("Meeting").gameObject;
		meeting.SetActive(false);
		EventDelegate.Set(t.Find("Meeting/Chat").gameObject.GetSafeComponent<UIButton>().onClick, openChat);
		// The true argument includes inactive children, so the reveal component is found even
		// while its object is inactive.
		EventDelegate.Set(t.Find("Meeting/SubQuest").gameObject.GetSafeComponent<UIButton>().onClick, delegate() { GetComponentInChildren<ResultSubQuestReveal>(true).Show(); });
		// The battle starts with virtual buttons hidden and presses ignored.
		activateVirtualKey(false);
	}

	/// <summary>
	/// Becomes true once the preset pages are built. Later openings just show the window without
	/// requesting auto words again.
	/// </summary>
	bool chat_ready;

	/// <summary>ミーティングルームのチャットを開く（はじめは自動発言を取ってから：定型文と自動発言が定型文のページ）</summary>
	void openChat()
	{
		// Inactive children are searched because the chat window stays inactive until it is shown.
		Action2DChatWindow chat = meeting.GetComponentInChildren<Action2DChatWindow>(true);
		if (chat_ready)
		{
			chat.gameObject.SetActive(true);
			return;
		}
		// On first opening, the window is shown only inside the callback, after RequestAutoWords
		// calls back.
		MonoSingleton<RequestManager>.GetInstance().RequestAutoWords(delegate()
		{
			UserStatus us = Singleton<UserStatus>.GetInstance();
			// Three pages of three slots: page 0 holds the user's preset messages, page 1 the
			// first three auto words, and page 2 stays blank. Short sources are padded with empty
			// strings, so two presets give "a", "b", "".
			string[][] pages = { new string[3], new string[3], new string[3] };
			for (int i = 0; i < 3; i++)
			{
				pages[0][i] = i < us.mPresetMsgs.Length ? us.mPresetMsgs[i] : string.Empty;
				pages[1][i] = i < us.mAutoWords.Count ? us.mAutoWords[i].msg : string.Empty;
				pages[2][i] = string.Empty;
			}
			chat.initPresetList(pages);
			for (int i = 0; i < chat.m_presetList.Count; i++)
			{
				// b is declared inside the loop so each closure keeps its own value. ChatPreset0 +
				// i gives 15, 16, 17, matching the chat window's ButtonUp numbering.
				Button b = Button.ChatPreset0 + i;
				EventDelegate.Set(chat.m_presetList[i].gameObject.GetSafeComponent<UIButton>().onClick, delegate() { chat.SendMessage("ButtonUp", b); });
			}
			chat_ready = true;
			chat.gameObject.SetActive(true);
		});
	}

	void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}

	/// <summary>
	/// Latest buff text per user id. Every player's entry is stored, but only the controlled
	/// player's entry is displayed.
	/// </summary>
	Dictionary<string, string> status_text = new Dictionary<string, string>();

	/// <summary>プレイヤーの強化状態表示（id は StatusUp、-1 で消す）</summary>
	public void setPlayerStatusText(int id, string user_id, int value)
	{
		// A negative id clears the entry. Otherwise id is cast to StatusUp for its name, so value
		// 20 gives "<name> 20%".
		status_text[user_id] = id < 0 ? string.Empty : string.Format("{0} {1}%", (StatusUp)id, value);
		if (player != null && user_id == player.getUserId())
		{
			status_label.text = status_text[user_id];
		}
	}

	/// <summary>操作するプレイヤー</summary>
	public void setPlayer(ActionPlayer ap)
	{
		player = ap;
		name_label.text = ap.PlayerName;
		ActionPlayer.DamageParameter dp = ap.getDamageParameter();
		for (int i = 0; i < 2; ++i)
		{
			// A skill id of zero or less hides that button. Both slots still go through
			// setSkillValue(1.0), which shows "100%" and enables them.
			bool has = dp.skill[i] > 0;
			buttons[(int)Button.Skill0 + i].gameObject.SetActive(has);
			setSkillValue(i, 1.0f);
		}
		// The soul button starts disabled. setSP enables it only at full SP.
		buttons[(int)Button.Soul].disabled = true;
		// Only the first item slot appears on the HUD. With no items, the item button is hidden.
		if (dp.item.Length > 0)
		{
			setItem(0, dp.item[0].id, dp.item[0].num, dp.item[0].name);
		}
		else
		{
			buttons[(int)Button.Item0].gameObject.SetActive(false);
		}
	}

	/// <summary>ボタン押下（MeetingRoom などが呼び出し先を替える）</summary>
	public void setButtonDownEvent(Button b, ButtonEvent.callback cb, int id)
	{
		// Replaces pushButton for this button, so the new callback receives this id. The player
		// and virtual-key checks in pushButton no longer apply to it.
		buttons[(int)b].cb = cb;
		buttons[(int)b].id = id;
	}

	void pushButton(int id)
	{
		// Presses are ignored before setPlayer or while virtual keys are off.
		if (player == null || !virtual_key)
		{
			return;
		}
		ActionPlayer.DamageParameter dp = player.getDamageParameter();
		switch ((Button)id)
		{
		case Button.Attack:
			player.normalAttack();
			break;
		case Button.Skill0:
		case Button.Skill1:
			// n is 0 or 1. It indexes both waitSkill and dp.skill and is passed on as the button
			// slot.
			int n = id - (int)Button.Skill0;
			// The cooldown is checked again here because ButtonEvent.disabled only reflects the
			// last setSkillValue call.
			if (player.waitSkill[n] != null && !player.waitSkill[n].Disabled)
			{
				player.useMagic(dp.skill[n], n);
			}
			break;
		case Button.Soul:
			// The disabled flag takes useMagic's result, so a true return locks the soul button
			// until setSP or clearDisabledButtons releases it.
			buttons[id].disabled = player.useMagic(dp.skill[2], 2);
			break;
		case Button.LockOn:
			ActionCamera.getInstance().searchLockOn2(20.0f, false, -1, true, true);
			break;
		case Button.Item0:
			if (dp.item.Length > 0 && dp.item[0].num > 0)
			{
				// Items go through useMagic with slot 3. ActionPlayer.useItem maps btn 3 back to
				// item index 0.
				player.useMagic(dp.item[0].id, 3);
			}
			break;
		}
	}

	public void activateVirtualKey(bool flg)
	{
		virtual_key = flg;
		// The visible buttons and the press gate always change together.
		transform.Find("Buttons").gameObject.SetActive(flg);
	}

	public void clearDisabledButtons(Button b)
	{
		// Re-enables a button that pushButton, setSP or setSkillValue left disabled.
		buttons[(int)b].disabled = false;
	}

	/// <summary>スキルの溜まり具合（1 で使える）</summary>
	public void setSkillValue(int i, float v)
	{
		// v is a fraction: 0.456 shows "45%" because the cast truncates. The button stays disabled
		// until v reaches 1.0.
		skill_label[i].text = string.Format("{0}%", (int)(v * 100));
		buttons[(int)Button.Skill0 + i].disabled = v < 1.0f;
	}

	public void setHP(int hp, int hp_max, string user_id, bool once, bool mine)
	{
		if (mine)
		{
			hp_label.text = string.Format("HP {0}/{1}", hp, hp_max);
		}
		else
		{
			// Other players' HP goes to a Party child named by user id. An unknown id throws
			// because Find returns null.
			party.Find(user_id).GetComponent<UILabel>().text = string.Format("HP {0}/{1}", hp, hp_max);
		}
	}

	public void setSP(int sp, int sp_max, string user_id, bool once)
	{
		// Only the controlled player's SP is shown. Updates for anyone else are dropped.
		if (player == null || user_id != player.getUserId())
		{
			return;
		}
		sp_label.text = string.Format("SP {0}/{1}", sp, sp_max);
		// Soul is usable only at full SP with a soul skill id above zero. For example, SP 99/100
		// keeps the button disabled.
		buttons[(int)Button.Soul].disabled = sp < sp_max || player.getDamageParameter().skill[2] <= 0;
	}

	public void setItem(int i, int id, int num, string name)
	{
		// On the first call the widget is assembled by adding Action2DItem, a UITexture, a UILabel
		// and UIButtonScale to child objects. Later calls only refresh it.
		if (item == null)
		{
			GameObject o = buttons[(int)Button.Item0].gameObject;
			item = o.AddComponent<Action2DItem>();
			item.Icon = o.transform.Find("Icon").gameObject;
			item.Icon.AddComponent<UITexture>();
			item.Num = o.transform.Find("Badge/Num").gameObject;
			item.Num.AddComponent<UILabel>();
			item.Empty = o.transform.Find("Empty").gameObject;
			item.Name = o.transform.Find("NameBase/Name").GetComponent<UILabel>();
			item.Btn = o.AddComponent<UIButtonScale>();
			item.BtnSpr = o.GetComponent<UISprite>();
		}
		item.setItem(id, num, name);
	}

	public void setGhost(string user_id, bool flg)
	{
		// Expects each Party child to have a Ghost child.
		party.Find(user_id + "/Ghost").gameObject.SetActive(flg);
	}

	public void exit(string user_id)
	{
		party.Find(user_id).gameObject.SetActive(false);
	}

	public void showHeal(int val, string name)
	{
		// With no name the text is "+30"; with a name it is "name +30".
		message.text = string.IsNullOrEmpty(name) ? string.Format("+{0}", val) : string.Format("{0} +{1}", name, val);
	}

	public void showChat(string name, string msg)
	{
		message.text = string.Format("{0}: {1}", name, msg);
		// The same line is added to the meeting chat log whenever a chat window exists, even while
		// the meeting panel is hidden.
		Action2DChatWindow chat = meeting.GetComponentInChildren<Action2DChatWindow>(true);
		if (chat != null)
		{
			chat.AddLogStr(message.text);
		}
	}

	/// <summary>ダメージ数字（空いている表示を使い回す）</summary>
	public void showDamage(int val, Action2DDamage.Type type, bool sp, Vector3 pos, int down)
	{
		// Any display whose object is inactive counts as free. A new one is built only when none
		// is free, and the list never shrinks.
		Action2DDamage d = null;
		foreach (Action2DDamage a in damages)
		{
			if (!a.gameObject.activeSelf)
			{
				d = a;
				break;
			}
		}
		if (d == null)
		{
			// Built inactive, with an offset node holding nine UISprite digit slots.
			GameObject o = new GameObject("Damage" + damages.Count);
			o.SetActive(false);
			o.transform.parent = damage_root;
			d = o.AddComponent<Action2DDamage>();
			d.offset = new GameObject("offset").transform;
			d.offset.parent = o.transform;
			d.anim = o.AddComponent<Animation>();
			d.nums = new GameObject[9];
			for (int i = 0; i < d.nums.Length; ++i)
			{
				d.nums[i] = new GameObject("n" + i);
				d.nums[i].transform.parent = d.offset;
				d.nums[i].AddComponent<UISprite>();
			}
			damages.Add(d);
		}
		// ActionEnemy passes its critical-hit flag as sp.
		d.show(val, (int)type, sp, pos, 1.0f, false);
	}

	/// <summary>敵の HP ゲージ（ダメージを受けると少しの間出る）</summary>
	public Action2DEnemyGauge createEnemyGauge(string name)
	{
		// The object is filled while inactive and activated last. Unity delays the gauge's Awake
		// and OnEnable until then, so hp, hp_r and attr are already set when they run.
		GameObject o = new GameObject(name);
		o.SetActive(false);
		o.transform.parent = transform.Find("EnemyGauges");
		Action2DEnemyGauge g = o.AddComponent<Action2DEnemyGauge>();
		g.hp = new GameObject("hp").transform;
		g.hp.parent = o.transform;
		g.hp_r = new GameObject("hp_r").transform;
		g.hp_r.parent = o.transform;
		GameObject attr = new GameObject("attr");
		attr.transform.parent = o.transform;
		g.attr = attr.AddComponent<UISprite>();
		o.SetActive(true);
		return g;
	}

	public void setWarpZone(Vector3 pos)
	{
		message.text = "WARP";
	}

	/// <summary>
	/// Rebuilds the enemy text every frame from all stages (-1). It skips dead enemies and tags the
	/// camera's lock-on target, for example "[LOCK]&lt;name&gt; 40/100 ".
	/// </summary>
	void Update()
	{
		ActionMain main = ActionMain.getInstance();
		if (main == null)
		{
			return;
		}
		System.Text.StringBuilder sb = new System.Text.StringBuilder();
		ActionCamera acam = ActionCamera.getInstance();
		foreach (ActionEnemy e in main.getEnemies(-1))
		{
			if (e.isAlive())
			{
				sb.AppendFormat("{0}{1} {2}/{3} ", acam != null && e.gameObject == acam.lockonEnemy ? "[LOCK]" : "", e.name, e.Hp, e.HpMax);
			}
		}
		enemy_label.text = sb.ToString();
	}

	public void enterResult(string user_id)
	{
		// Only the controlled player's own result turns off the virtual keys and shows the panel.
		if (player != null && user_id == player.getUserId())
		{
			activateVirtualKey(false);
			result.SetActive(true);
		}
	}

	/// <summary>結果の表示</summary>
	public void setResult(bool clear, int time, int kill)
	{
		// clear true, time 95 and kill 12 give "CLEAR TIME 95 KILL 12".
		result.transform.Find("Label").GetComponent<UILabel>().text = string.Format("{0} TIME {1} KILL {2}", clear ? "CLEAR" : "FAILED", time, kill);
	}

	public void startMeetingRoom(Transform room, Transform image, string user_id, Vector3 pos, ActionSettings.Result.PlayerInfo maxInfo, ActionSettings.Result.PlayerInfo myInfo)
	{
		// The result panel hides and the meeting panel shows on every call. The stats line is
		// written only for the controlled player, and only when myInfo is given.
		result.SetActive(false);
		meeting.SetActive(true);
		if (myInfo != null && player != null && user_id == player.getUserId())
		{
			meeting.transform.Find("Label").GetComponent<UILabel>().text = string.Format("ATTACK {0} SUPPORT {1} HEAL {2}", myInfo.attack, myInfo.support, myInfo.heal);
		}
	}

	public void enterMeetingRoom(int level, string user_id)
	{
		// Needs a Members child named by user id.
		meeting.transform.Find("Members/" + user_id).GetComponent<UILabel>().text = string.Format("Lv{0}", level);
	}

	/// <summary>ミーティングルームのチャットルームボタン（押すと cb）</summary>
	public void ChatRoomComponentSetup(VoidDelegate cb)
	{
		GameObject btn = meeting.transform.Find("ChatRoom").gameObject;
		// btn is captured and passed to cb as the argument.
		EventDelegate.Set(btn.GetSafeComponent<UIButton>().onClick, delegate() { cb(btn); });
	}
}
