// The scenes the game loads, registered by name (DESIGN §3): each builder creates the root objects the
// scene would hold. Later issues add their builders here.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Player.RegisterScene("Title", Title);
	}

	// Title: TitleAct with the children it finds by path and the scene objects its fields point at; the
	// buttons call TitleAct's own handlers (as their UIButton onClick would in the scene).
	static void Title()
	{
		GameObject go = new GameObject("TitleAct");
		go.SetActive(false);
		TitleAct act = go.AddComponent<TitleAct>();
		Transform t = go.transform;
		t.Find("Title").gameObject.SetActive(false);
		act.m_goBtnInitial = Use(act.m_goBtnInitial, t.Find("Title/TitlePanel/Btn_FirstStart").gameObject);
		act.m_goBtnContinue = Use(act.m_goBtnContinue, t.Find("Touch Screen").gameObject);
		act.m_goTouchScreen = Use(act.m_goTouchScreen, t.Find("Touch Screen/Sprite").gameObject);
		act.m_goChangePlatform = Use(act.m_goChangePlatform, t.Find("Title/BottomRight/BtnChangePlatform").gameObject);
		act.m_goTouchScreen.AddComponent<UISprite>().spriteName = "title_touch_screen";
		Use(act.mAccountIdLbl.gameObject, null);
		act.mAccountIdLbl = t.Find("Title/BottomRight/AcountID").gameObject.AddComponent<UILabel>();
		act.mAccountIdLbl.text = "ID:{0}";
		act.mLogoAct.clip = act.mLogoAct["DorbetorLogo"].clip;
		act.mLogoAct.clip.length = 3f;
		act.mLogoAct.transform.Find("DorbetorLine");
		act.mLogoAct.Play();
		act.mPretitle.SetActive(false);
		act.mPretitle.transform.Find("PControl_Sword/move");
		act.mPretitle.transform.Find("PControl_Sword(1)/move");
		act.mPretitle.transform.Find("PControl_Orb/Orb/eff_light_ball");
		act.mPretitle.transform.Find("PControl_Orb/Orb/Particle System");
		string[] skipAnims = { "TitleBG01", "TitleLogo01", "TitleAnim01" };
		for (int i = 0; i < act.mSkipAnims.Length; i++)
		{
			act.mSkipAnims[i] = t.Find(skipAnims[i]).gameObject.AddComponent<Animation>();
			act.mSkipAnims[i].clip = act.mSkipAnims[i][skipAnims[i]].clip;
		}
		act.mMaintenance.SetActive(false);
		Button(act.m_goBtnContinue, () => act.SetSkip());
		Button(t.Find("Title/BottomLeft/BtnClearCache").gameObject, act.OnClickClearCache);
		Button(t.Find("Title/BottomLeft/BtnSoundDebug").gameObject, act.SetSoundDebug);
		Button(act.mMaintenance.transform.Find("BtnDetail").gameObject, act.OnClickMaintenanceDetail);
		Button(act.mMaintenance.transform.Find("BtnUpdate").gameObject, act.OnClickMaintenanceUpdate);
		go.SetActive(true);
	}

	// Drops the blank placeholder the engine filled a field with, for the scene object that takes its place.
	static GameObject Use(GameObject placeholder, GameObject obj)
	{
		Object.DestroyImmediate(placeholder);
		return obj;
	}

	static void Button(GameObject go, EventDelegate.Callback onClick)
	{
		EventDelegate.Add(go.AddComponent<UIButton>().onClick, onClick);
	}
}
