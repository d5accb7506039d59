// The scenes the game loads, registered by name: each builder creates the root objects the
// scene would hold.
using UnityEngine;

public static class Scenes
{
	public static void Register()
	{
		Player.RegisterScene("Title", Title);
		Player.RegisterScene("Menu", Menu);
		Player.RegisterScene("ActionMain", ActionMain);
		Player.RegisterScene("Guild", Guild);
		Player.RegisterScene("Map", Map);
		Player.RegisterScene("KitExample", KitExample.Build);
		Player.RegisterScene("Adventure", Adventure);
	}

	// Title: TitleAct with the children it finds by path and the scene objects its fields point at, and the
	// title flow (TitleController) beside it; the buttons call their handlers (as their UIButton onClick would
	// in the scene).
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
		TitleController flow = go.AddComponent<TitleController>();
		Button(act.m_goBtnInitial, flow.OnClickInitial);
		Button(act.m_goBtnContinue, flow.OnClickContinue);
		Button(t.Find("Title/BottomLeft/BtnClearCache").gameObject, act.OnClickClearCache);
		Button(t.Find("Title/BottomLeft/BtnSoundDebug").gameObject, act.SetSoundDebug);
		Button(act.mMaintenance.transform.Find("BtnDetail").gameObject, act.OnClickMaintenanceDetail);
		Button(act.mMaintenance.transform.Find("BtnUpdate").gameObject, act.OnClickMaintenanceUpdate);
		go.SetActive(true);
		// The kit's Noah GUID and Pnote push set-up are scene objects of the title.
		new GameObject("NoahInitSequence").AddComponent<NoahInitSequence>();
		new GameObject("PnoteInitSequence").AddComponent<PnoteInitSequence>();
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
	// Menu: the home panels under "MenuPanel" (UIRoot). Started here directly, it boots first (the Title/story
	// flow has booted before it otherwise). The builder only builds them: MenuHomeMain loads the home data and
	// opens the exchange menu and the login bonus itself; MenuController opens the home panels once the data is
	// in, and each screen the training mode select chooses.
	static void Menu()
	{
		if (!Boot.isFinishedBoot())
		{
			Boot.Init();
			if (!Player.RunUntil(Boot.isFinishedBoot, 300)) return;
		}
		Transform root = new GameObject("MenuPanel").transform;
		root.gameObject.AddComponent<UIRoot>();

		// Info ticker (its tap: ClickJoin) and the home call it opens.
		MenuHomeInfo info = Panel<MenuHomeInfo>(root, "MenuHomeInfo");
		info.m_textAnim = info.m_trTextBase.gameObject.AddComponent<TweenAlpha>();
		info.m_homeCall.m_message = info.m_homeCall.transform.Find("Message").gameObject.AddComponent<UILabel>();
		info.m_homeCall.gameObject.SetActive(false);
		Button(Child(info.gameObject, "BtnInfo"), info.ClickJoin);
		info.Init();

		// Options.
		MenuHomeControlSetting control = Panel<MenuHomeControlSetting>(root, "MenuHomeControlSetting");
		control.gameObject.AddComponent<UIWidget>();
		control.Init();
		new GameObject("MenuHomeSoundSetting").transform.parent = root;
		root.Find("MenuHomeSoundSetting").gameObject.AddComponent<MenuHomeSoundSetting>();
		new GameObject("MenuHomeInviRequestSetting").transform.parent = root;
		root.Find("MenuHomeInviRequestSetting").gameObject.AddComponent<MenuHomeInviRequestSetting>();

		// Chat presets and auto words.
		MenuMsgSetting msg = Panel<MenuMsgSetting>(root, "MenuMsgSetting");
		msg.Init();

		// Facility badges (1: chemist, 2: magic).
		for (int type = 1; type <= 2; type++)
		{
			MenuHomeFactory factory = Panel<MenuHomeFactory>(root, "Factory" + type);
			factory.m_type = type;
			factory.m_lv.m_lvClass10 = factory.m_lv.transform.Find("Lv10").GetComponent<UISprite>();
			factory.m_lv.m_lvClass1 = factory.m_lv.transform.Find("Lv1").GetComponent<UISprite>();
			factory.gameObject.SetActive(true);
		}

		// Exchange menu: one button the list grows from.
		MenuHomeSubExchange exchange = Panel<MenuHomeSubExchange>(root, "SubExchange");
		exchange.gameObject.AddComponent<UISprite>();
		GameObject btn = new GameObject("Btn0");
		btn.transform.parent = exchange.transform;
		btn.AddComponent<UIButton>();
		btn.AddComponent<BoxCollider>();
		exchange.m_goList = new System.Collections.Generic.List<GameObject> { btn };
		exchange.m_labelList1 = new System.Collections.Generic.List<UILabel> { btn.transform.Find("Str1").gameObject.AddComponent<UILabel>() };
		exchange.m_labelList2 = new System.Collections.Generic.List<UILabel> { btn.transform.Find("Str2").gameObject.AddComponent<UILabel>() };
		exchange.gameObject.SetActive(true);

		// Login bonus card: 25 day icons, each with its three stamp animations.
		MenuLoginBonus bonus = Panel<MenuLoginBonus>(root, "LoginBonus");
		bonus.gameObject.AddComponent<UIWidget>();
		Animation bonusAnim = bonus.gameObject.AddComponent<Animation>();
		bonusAnim.clip = bonusAnim["MenuLoginBonus"].clip;
		bonus.m_fairy.m_voiceText = bonus.m_fairy.transform.Find("Voice").gameObject.AddComponent<UILabel>();
		bonus.m_iconList = new System.Collections.Generic.List<MenuLoginBonusIcon>();
		for (int i = 0; i < 25; i++)
		{
			GameObject go = new GameObject("Icon" + (i + 1));
			go.transform.parent = bonus.transform.Find("Frame");
			go.SetActive(false);
			MenuLoginBonusIcon icon = go.AddComponent<MenuLoginBonusIcon>();
			icon.m_animList = new System.Collections.Generic.List<Animation>();
			for (int j = 1; j <= 3; j++)
			{
				icon.m_animList.Add(go.transform.Find("Stamp" + j).gameObject.AddComponent<Animation>());
			}
			go.SetActive(true);
			bonus.m_iconList.Add(icon);
		}
		Button(bonus.transform.Find("Frame").gameObject, bonus.SetSkip);	// a touch on the card closes it

		// Account transfer page.
		MenuModelTransfer transfer = Panel<MenuModelTransfer>(root, "MenuModelTransfer");
		transfer.gameObject.AddComponent<UIWidget>();
		transfer.Init();

		// The home screen itself: loads the home data, then fills the exchange menu and opens the login bonus.
		GameObject home = new GameObject("MenuHomeMain");
		home.transform.parent = root;
		home.SetActive(false);
		MenuHomeMain main = home.AddComponent<MenuHomeMain>();
		Object.DestroyImmediate(main.m_subExchange.gameObject);
		Object.DestroyImmediate(main.m_loginBonus.gameObject);
		main.m_subExchange = exchange;
		main.m_loginBonus = bonus;
		home.SetActive(true);

		MenuEquip.Build(root);

		// Training mode select (MenuController opens it on the home): each button chooses its mode and closes the
		// select, MenuController then opens that mode's screen; Map goes to the map.
		TrainSelMode train = Panel<TrainSelMode>(root, "TrainSelMode");
		Button(Child(train.gameObject, "BtnTrain"), train.SetSelTrain);
		Button(Child(train.gameObject, "BtnEvolution"), train.SetSelEvolution);
		Button(Child(train.gameObject, "BtnAddon"), train.SetSelAddon);
		Button(Child(train.gameObject, "BtnPharmacy"), train.SetSelPharmacy);
		Button(Child(train.gameObject, "BtnMagic"), train.SetSelMagic);
		Button(Child(train.gameObject, "BtnEquip"), train.SetSelEquip);
		Button(Child(train.gameObject, "BtnGacha"), train.SetSelGacha);
		Button(Child(train.gameObject, "BtnMap"), train.SetChangeMap);
	}

	// A panel object under root, inactive, with its component (fields filled with placeholders).
	static T Panel<T>(Transform root, string name) where T : Component
	{
		GameObject go = new GameObject(name);
		go.transform.parent = root;
		go.SetActive(false);
		return go.AddComponent<T>();
	}

	// Map: MapController, the header MapBg, the boost picker MapBoostSel and the dungeon rows. Started here
	// directly, it boots first (the Title/home flow has booted before it otherwise). The header's boost
	// button opens the picker and its close button shuts it, the join side menu lists the recruiting rooms
	// (as their UIButton onClick would in the scene); the row and boost prefabs sit under an inactive "Prefabs" holder.
	static void Map()
	{
		if (!Boot.isFinishedBoot())
		{
			Boot.Init();
			if (!Player.RunUntil(Boot.isFinishedBoot, 300)) return;
		}
		Transform prefabs = new GameObject("Prefabs").transform;
		prefabs.gameObject.SetActive(false);

		// A dungeon row: title, STP cost, the lock cover (off).
		GameObject row = new GameObject("MapDungeonFrameTarget");
		row.transform.parent = prefabs;
		row.AddComponent<MapDungeonFrameTarget>();
		row.AddComponent<UISprite>().spriteName = "map_dungeon_frame";
		row.AddComponent<BoxCollider>();
		Child(row, "Title").AddComponent<UILabel>();
		Child(row, "Stp").AddComponent<UILabel>();
		GameObject cover = Child(row, "LimitCover");
		cover.AddComponent<BoxCollider>();
		cover.SetActive(false);

		// A boost item: frame button, use mark, title and count, text, icon.
		GameObject item = new GameObject("MapBoostTarget");
		item.transform.parent = prefabs;
		MapBoostTarget target = item.AddComponent<MapBoostTarget>();
		item.AddComponent<UISprite>().spriteName = "map_boost_frame";
		item.AddComponent<UIButton>();
		item.AddComponent<BoxCollider>();
		target.m_goUseIcon = Use(target.m_goUseIcon, Child(item, "UseIcon"));
		target.m_goUseIcon.AddComponent<UISprite>().spriteName = "map_boost_use";
		Child(item, "TitleFrame").AddComponent<UISprite>();
		Child(item.transform.Find("TitleFrame").gameObject, "Title").AddComponent<UILabel>();
		Child(item.transform.Find("TitleFrame").gameObject, "Num").AddComponent<UILabel>();
		Child(Child(item, "InfoFrame"), "Info").AddComponent<UILabel>();
		target.m_goIcon = Use(target.m_goIcon, Child(item, "Icon"));
		target.m_goIcon.AddComponent<UITexture>();

		GameObject ctrlGo = new GameObject("MapController");
		ctrlGo.SetActive(false);
		MapController ctrl = ctrlGo.AddComponent<MapController>();

		GameObject bgGo = new GameObject("MapBg");
		bgGo.SetActive(false);
		MapBg bg = bgGo.AddComponent<MapBg>();
		bg.texBgSystem = new Texture2D(2, 2);
		bg.texBgSystem.name = "map_bg_system";
		ctrl.m_mapBg = (MapBg)Use(ctrl.m_mapBg, bg);

		GameObject listGo = new GameObject("MapDungeonFrameList");
		MapDungeonFrameList list = listGo.AddComponent<MapDungeonFrameList>();
		list.m_prefab = Use(list.m_prefab, row);
		ctrl.m_dungeonList = (MapDungeonFrameList)Use(ctrl.m_dungeonList, list);
		GameObject categoryGo = new GameObject("MapDungeonCategory");
		MapDungeonCategory category = categoryGo.AddComponent<MapDungeonCategory>();
		category.m_prefab = Use(category.m_prefab, row);
		ctrl.m_dungeonCategory = (MapDungeonCategory)Use(ctrl.m_dungeonCategory, category);

		GameObject selGo = new GameObject("MapBoostSel");
		selGo.SetActive(false);
		MapBoostSel sel = selGo.AddComponent<MapBoostSel>();
		GameObject boostListGo = Child(selGo, "MapBoostList");
		MapBoostList boostList = boostListGo.AddComponent<MapBoostList>();
		boostList.m_prefab = Use(boostList.m_prefab, item);
		Child(boostListGo, "List");
		Button(Child(selGo, "BtnClose"), sel.SetEnd);
		Button(bgGo.transform.Find("Head/HomeInfo/Boost/BtnBoost").gameObject, sel.SetBegin);
		// The side menu "じゅんびちゅう" lists the rooms that recruit (MapDungeonCategory).
		Button(bg.m_btnJoin.gameObject, ctrl.RefreshJoinDungeons);

		ctrlGo.SetActive(true);
		bgGo.SetActive(true);
	}

	// A new child object (not a placeholder).
	static GameObject Child(GameObject parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent.transform;
		return go;
	}

	// Drops the blank placeholder component the engine filled a field with, for the scene's own.
	static Component Use(Component placeholder, Component obj)
	{
		Object.DestroyImmediate(placeholder.gameObject);
		return obj;
	}

	// ActionMain: the battle. The HUD (Action2D), the camera, the loading tips (ActionTutorial) and the scene
	// controller (ActionMain), which creates the players and enemies. Started here directly, it boots first and
	// plays the first dungeon of the map data unless a dungeon was set (ActionSettings) before.
	static void ActionMain()
	{
		if (!Boot.isFinishedBoot())
		{
			Boot.Init();
			if (!Player.RunUntil(Boot.isFinishedBoot, 300)) return;
		}
		if (ActionSettings.getDungeon() == null)
		{
			// The first dungeon of the map's first area, as the map reads it (QuestDungeon).
			bool read = false;
			MonoSingleton<RequestManager>.GetInstance().RequestQuestDungeon(1, 1, () => read = true);
			if (!Player.RunUntil(() => read, 3000)) return;
			ActionSettings.setDungeon(Singleton<UserStatus>.GetInstance().mapDungeons[0]);
			// The quest starts as the matching screen starts it before loading the battle (QuestStart).
			bool begun = false;
			MonoSingleton<RequestManager>.GetInstance().RequestOrderBeginDungeon(ActionSettings.ticketId, ActionSettings.matchingType, ActionSettings.getUserList(), res => begun = true, true);
			Player.RunUntil(() => begun, 3000);
		}
		Action2D act2d = new GameObject("Action2D").AddComponent<Action2D>();
		new GameObject("ActionCamera").AddComponent<ActionCamera>();
		new GameObject("ActionTutorial").AddComponent<ActionTutorial>();
		new GameObject("ActionMain").AddComponent<ActionMain>();
		ChatWindow(act2d.transform.Find("Meeting").gameObject);

		// The sub-quest reveal (the meeting room's SubQuest button opens it).
		GameObject reveal = Child(act2d.gameObject, "ResultSubQuestReveal");
		reveal.SetActive(false);
		reveal.AddComponent<ResultSubQuestReveal>();
	}

	// The meeting room's chat window (Action2D opens it from the meeting's Chat button): tabs, preset buttons,
	// the input, the log and the close button.
	static void ChatWindow(GameObject meeting)
	{
		GameObject go = Child(meeting, "ChatWindow");
		go.SetActive(false);
		Action2DChatWindow chat = go.AddComponent<Action2DChatWindow>();
		chat.m_goPreset.name = "Preset";
		chat.m_goInput.name = "Input";
		chat.m_goLog.name = "Log";
		chat.m_inputInput.name = "Text";
		chat.m_inputLabel.name = "Label";
		chat.m_logLabel.name = "Label";
		chat.m_selectIcon.name = "SelectIcon";
		chat.m_inputInput.transform.parent = chat.m_goInput.transform;
		chat.m_inputLabel.transform.parent = chat.m_inputInput.transform;
		chat.m_inputInput.label = chat.m_inputLabel;
		chat.m_logLabel.transform.parent = chat.m_goLog.transform;
		chat.m_logLabel.gameObject.AddComponent<BoxCollider>();
		string[] tabs = { "Preset1", "Preset2", "Preset3", "Input", "Log" };
		chat.m_tabList = new System.Collections.Generic.List<Action2DChatWindowTab>();
		GameObject tabRoot = Child(go, "Tabs");
		for (int i = 0; i < tabs.Length; i++)
		{
			Action2DChatWindowTab tab = Child(tabRoot, tabs[i]).AddComponent<Action2DChatWindowTab>();
			tab.m_chatWindow = (Action2DChatWindow)Use(tab.m_chatWindow, chat);
			tab.m_id = i;
			tab.m_str.text = tabs[i];
			chat.m_tabList.Add(tab);
		}
		chat.m_presetList = new System.Collections.Generic.List<UILabel>();
		for (int i = 0; i < 3; i++)
		{
			GameObject btn = Child(chat.m_goPreset, "Btn" + i);
			btn.AddComponent<UIButton>();
			chat.m_presetList.Add(btn.AddComponent<UILabel>());
		}
		Button(go.transform.Find("Anchor/BtnClose").gameObject, chat.ClickClose);
	}

	// Guild: the guild background GuildBg with its info ticker "HomeInfo" (MenuHomeInfo), the contributors popup
	// (GuildContributor) and the LINE friend list (LineInvitation). Started here directly, it boots first. The
	// guild controller is not in the commit: the builder loads what it would (master data, user data, the home
	// state with its notices, the guild home with its members), opens the ticker, and gives its buttons:
	// "HomeInfo/BtnInfo" runs the shown notice's banner (MenuHomeInfo.ClickJoin), "BtnContributor" opens the
	// contributors, "BtnLineInvite" / "BtnChatInvite" the LINE friends to invite / to add to the chat room.
	static void Guild()
	{
		if (!Boot.isFinishedBoot())
		{
			Boot.Init();
			if (!Player.RunUntil(Boot.isFinishedBoot, 300)) return;
		}
		// The LINE account signed in on the device (none unless ARPG_LINE_USER names one).
		string lineUser = System.Environment.GetEnvironmentVariable("ARPG_LINE_USER");
		if (!string.IsNullOrEmpty(lineUser))
		{
			LGCoreLite.LGCoreLiteAPI.SignedInProfile = new LGCoreLite.UserProfile(lineUser, lineUser, "", "");
		}
		MonoSingleton<AppModuleScript>.GetInstance().getLineManager();
		RequestManager rm = MonoSingleton<RequestManager>.GetInstance();
		rm.RequestMasterData();
		rm.RequestPlayerBasic();
		rm.RequestPlayerState();
		rm.RequestGuildHome(null);

		GameObject bgGo = new GameObject("GuildBg");
		bgGo.SetActive(false);
		MenuHomeInfo info = Panel<MenuHomeInfo>(bgGo.transform, "HomeInfo");
		info.m_textAnim = info.m_trTextBase.gameObject.AddComponent<TweenAlpha>();
		info.m_homeCall.m_message = info.m_homeCall.transform.Find("Message").gameObject.AddComponent<UILabel>();
		info.m_homeCall.gameObject.SetActive(false);
		Button(Child(info.gameObject, "BtnInfo"), info.ClickJoin);
		GuildBg bg = bgGo.AddComponent<GuildBg>();
		bg.m_menuTotalInfo.gameObject.SetActive(false);
		bgGo.SetActive(true);
		info.Show();

		GuildContributor contributor = Panel<GuildContributor>(bgGo.transform, "GuildContributor");
		contributor.gameObject.AddComponent<UIPanel>();
		contributor.Init();
		Button(Child(bgGo, "BtnContributor"), () => contributor.Activate(false));

		LineInvitation line = Panel<LineInvitation>(bgGo.transform, "LineInvitation");
		line.Init();
		Button(Child(bgGo, "BtnLineInvite"), () => line.SetBegin(false));
		Button(Child(bgGo, "BtnChatInvite"), () => line.SetBegin(true));
	}

	// Adventure: AdvController (it boots itself) with its message window, the five picture slots (right,
	// center, left, picture, background: each a ShowTex/HideTex pair and its shake animations) and the skip
	// button, which calls SetSkip (as its UIButton onClick would in the scene). A tap on the screen sends
	// AdvController OnClick. Opened with no story chosen (a new player after the title), it plays the first
	// dungeon's story before the quest.
	static void Adventure()
	{
		if (AdvController.m_dungeonId == 0)
		{
			AdvController.m_dungeonId = 10101;
			AdvController.m_advType = AdvData.TYPE.BEFORE_DUNGEON;
		}
		GameObject go = new GameObject("AdvController");
		go.SetActive(false);
		AdvController ctrl = go.AddComponent<AdvController>();
		ctrl.m_charas = new System.Collections.Generic.List<AdvChara>();
		foreach (string name in new string[] { "Right", "Center", "Left", "Pic", "Bg" })
		{
			GameObject chara = Child(go, "Chara" + name);
			chara.AddComponent<Animation>();
			Child(chara, "ShowTex").AddComponent<UITexture>();
			Child(chara, "HideTex").AddComponent<UITexture>();
			ctrl.m_charas.Add(chara.AddComponent<AdvChara>());
		}
		GameObject mes = Child(go, "AdvMesWindow");
		Child(mes, "MessageStr").AddComponent<UILabel>();
		Child(Child(mes, "NameFrame"), "NameStr").AddComponent<UILabel>();
		Child(mes, "Cursor").AddComponent<UISprite>().spriteName = "adv_cursor";
		ctrl.m_mesWindow = (AdvMesWindow)Use(ctrl.m_mesWindow, mes.AddComponent<AdvMesWindow>());
		ctrl.m_goBtnSkip = Use(ctrl.m_goBtnSkip, Child(go, "BtnSkip"));
		ctrl.m_goBtnSkip.AddComponent<UISprite>().spriteName = "adv_btn_skip";
		Button(ctrl.m_goBtnSkip, ctrl.SetSkip);
		go.SetActive(true);
	}
}
