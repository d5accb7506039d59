/*
 * Runs the login bonus popup as a step machine that advances in Update. The public SetBegin starts
 * it. BEGIN waits until RequestManager reports no request in progress, then SetData fills the 25
 * icons, today's icon and the fairy's line from UserStatus. OPEN slides and fades the Frame in,
 * and after SHOW_TIME it moves to SHOW. SHOW plays today's stamp and registers key handlers, and
 * the public SetSkip moves it to ENDING, which tweens the Frame out. EndingEndCb, passed to the
 * tween's Step, sets END, which isEnd reports.
 */
using UnityEngine;
using System.Collections.Generic;

public class MenuLoginBonus : Base
{
	public List<MenuLoginBonusIcon> m_iconList;		// アイコン
	public MenuFairy m_fairy;						// 妖精
	public UITexture m_todayIcon;					// 今日のアイコン
	public MenuItemBaseTarget m_todayTarget;		// 今日のターゲット
	public UILabel m_title;							// 月数
	public GameObject m_goInPresentBox;			// 贈り物箱内部
	AssetCallBackBase m_cb;
	STEP m_step;
	STEP m_stepHis;
	float m_stepTime;
	string ICON_SPR_HEAD = "card_s_";
	int LOGIN_BONUS_MAX = 25;
	float SHOW_TIME = 1.0f;
	ProceduralTweenPos mPos;
	UIWidget mWgt;
	Transform mSkipBtnTran;

	enum STEP
	{
		NO,
		BEGIN,
		OPEN,
		SHOW,
		ENDING,
		END,
		MAX,
	}

	public bool isEnd	{ get { return (m_step == STEP.END); } }

	/// <summary>
	/// Builds a tween between the Frame's current local position and the same position with x =
	/// 900. Opening starts at ratio 0 with alpha 0 and activates over 0.3 seconds; closing starts
	/// at ratio 1 with alpha 1 and deactivates over 0.3 seconds.
	/// </summary>
	void AnimeToggle(bool onoff)
	{
		Transform frame = transform.BrutalFind("Frame", true);
		Vector3 vec = frame.localPosition;
		vec.x = 900;
		mPos = new ProceduralTweenPos(vec, frame.localPosition, frame);
		mWgt = gameObject.GetComponent<UIWidget>();
		if (onoff)
		{
			m_fairy.SetBegin(true);
			mWgt.alpha = 0.0f;
			mPos.ev.Init(0.0f);
			mPos.Activate(0.3f);
		}
		else
		{
			m_fairy.SetEnd();
			AnimationState anim = GetComponent<Animation>()[GetComponent<Animation>().clip.name];
			mWgt.alpha = 1.0f;
			mPos.ev.Init(1.0f);
			mPos.Deactivate(0.3f);
		}
	}

	/// <summary>
	/// 更新
	/// </summary>
	void Update()
	{
		// Entry actions run once per step change, and the change also resets m_stepTime. SetBegin
		// sets m_stepHis to NO so that BEGIN counts as a change even when it is entered again.
		if (m_step != m_stepHis)
		{
			switch (m_step)
			{
			case STEP.BEGIN:
				break;
			case STEP.OPEN:
				AnimeToggle(true);
				break;
			case STEP.SHOW:
				SetShow();
				break;
			case STEP.ENDING:
				AnimeToggle(false);
				break;
			}
			m_stepHis = m_step;
			m_stepTime = 0.0f;
		}

		switch (m_step)
		{
		case STEP.NO:
			break;
		case STEP.BEGIN:
			if (!MonoSingleton<RequestManager>.GetInstance().GetIsRequesting())
			{
				SetData();
				m_step = STEP.OPEN;
			}
			break;
		case STEP.OPEN:
			if (mPos.Step(null, EndingEndCb))
			{
				if (mWgt != null)
				{
					// Alpha follows the tween ratio, so the fade and the slide stay in sync.
					mWgt.alpha = mPos.ratio;
				}
			}
			if (m_stepTime > SHOW_TIME)
			{
				m_step = STEP.SHOW;
			}
			break;
		case STEP.SHOW:
			break;
		case STEP.ENDING:
			if (mPos.Step(null, EndingEndCb))
			{
				if (mWgt != null)
				{
					mWgt.alpha = mPos.ratio;
				}
			}
			break;
		case STEP.END:
			break;
		}
		m_stepTime += Time.deltaTime;
	}

	void EndingEndCb()
	{
		m_step = STEP.END;
		mPos = null;
		mWgt = null;
	}

	public void SetBegin()
	{
		m_step = STEP.BEGIN;
		m_stepHis = STEP.NO;
		m_stepTime = 0.0f;
		gameObject.SetActive(true);
	}

	void SetData()
	{
		UserStatus userStatus = Singleton<UserStatus>.GetInstance();
		// With no bonus data the icons and present box are left untouched, but Update still moves
		// on to OPEN.
		if(userStatus.playerLoginBonus == null)
		{
			return;
		}
		m_title.text = TextResSwapper.GetMsg("MenuLoginBonusMonth", true, "[month]", userStatus.playerLoginBonus.month.ToString());
		int num = Singleton<UserStatus>.GetInstance().playerLoginBonus.loginNum;
		if (num <= 0)
		{
			Dorbetor.Log.e("Login Bonus Num Error. :" + num);
		}
		bool isset = false;
		List<PlayerData.LoginBonusItem> bonusList = userStatus.playerLoginBonus.itemList;
		if (bonusList != null)
		{
			int i;
			// Assumes both m_iconList and itemList hold at least LOGIN_BONUS_MAX entries.
			for (i = 0; i < LOGIN_BONUS_MAX; ++i)
			{
				m_iconList[i].Reset();
				if (bonusList[i].stdId > 0)
				{
					m_iconList[i].Set(bonusList[i].stdId, this);
				}
				// For example, with num = 3, icons 0 and 1 are accepted, icon 2 is today's and is
				// stamped later in SHOW, and icon 3 is the first future one and is flagged. When
				// num >= 25, all icons are accepted.
				if (i < num - 1 || num >= LOGIN_BONUS_MAX) m_iconList[i].isAccept = true;
				if (i >= num && !isset)
				{
					m_iconList[i].isFeature = true;
					isset = true;
				}
				else
				{
					m_iconList[i].isFeature = false;
				}
				// Counts are shown only from today's icon onward.
				if (i >= num - 1 && bonusList[i].num > 1)
				{
					m_iconList[i].SetNum(bonusList[i].num);
				}
			}

			// The today icon texture is loaded as "card_s_" plus stdId, and only when num is in
			// 1..25.
			if (num > 0 && num <= LOGIN_BONUS_MAX)
			{
				if (Singleton<UserStatus>.GetInstance().playerLoginBonus.itemList[num - 1].stdId > 0)
				{
					m_cb = new TextureAssetCallBack(ref m_todayIcon, ICON_SPR_HEAD + bonusList[num - 1].stdId, null, TextureAssetCallBack.KiraEffect.None);
					m_todayTarget.loginBonus = this;
					m_todayTarget.stdId = bonusList[num - 1].stdId;
					if (bonusList[num - 1].num > 1)
					{
						m_todayTarget.SetNum(bonusList[num - 1].num);
					}
				}
			}
		}
		m_goInPresentBox.SetActive(true);
		SetFairyVoiceList(Singleton<UserStatus>.GetInstance().playerLoginBonus);
	}

	void SetShow()
	{
		int num = Singleton<UserStatus>.GetInstance().playerLoginBonus != null ? Singleton<UserStatus>.GetInstance().playerLoginBonus.loginNum : 0;
		if (num > 0 && num <= LOGIN_BONUS_MAX)
		{
			m_iconList[num - 1].Play();
			SoundManager.GetInstance().PlayOneShot("Sound/SeMenu/menu_facility_fairy01");
			SoundManager.GetInstance().PlayDelayed("Sound/SeSystem/sys_stamp01", 0.5f);
		}
		// Both the select key and any other key send OnClick to the Frame.
		KeyboardGamepad.push(new KeyboardGamepad.Event
		{
			mSelectBtnCb = SetSkipCode,
			mAnyKeyCb = SetSkipCode,
		});
	}

	void SetSkipCode()
	{
		if (mSkipBtnTran == null)
		{
			mSkipBtnTran = transform.BrutalFind("Frame", true);
		}
		mSkipBtnTran.SendMessage("OnClick");
	}

	public void SetSkip()
	{
		if (m_step == STEP.SHOW)
		{
			m_step = STEP.ENDING;
			// Removes the key handlers pushed in SetShow.
			KeyboardGamepad.removeEventContainsCb(SetSkipCode);
		}
	}

	void SetFairyVoiceList(PlayerData.LoginBonus _bonus)
	{
		List<string> voiceList = new List<string>();
		string message = _bonus.message;
		// "[br]" in the server message becomes a line break.
		message = message.Replace("[br]", "\n");
		voiceList.Add(message);
		m_fairy.voiceList = voiceList;
		Dorbetor.Log.i("SetVoice");
	}
}
