// Menu scene: the equipment panels under MenuPanel/MenuController, built inactive: MenuController
// opens the equip screen, the artifact making and the addon screen for the mode the training select chooses.
using UnityEngine;

/// <summary>
/// Builds the equip, artifact and addon panels under MenuController. Every panel made through Child
/// starts inactive and is shown later by MenuController.
/// </summary>
public static class MenuEquip
{
	public static void Build(Transform root)
	{
		GameObject ctrlGo = new GameObject("MenuController");
		ctrlGo.transform.parent = root;
		ctrlGo.AddComponent<MenuController>();
		// This is a static field, so a second build replaces the sort condition the first build
		// stored.
		MenuController.mMenuSortCondition = Child(ctrlGo.transform, "MenuSortCondition").AddComponent<MenuSortCondition>();

		// Equip screen: weapon and support count, recommend window, support-deck picker, model view.
		GameObject mainGo = Child(ctrlGo.transform, "MenuEquipMain");
		MenuEquipMain main = mainGo.AddComponent<MenuEquipMain>();
		Button(mainGo.transform, "SupportBtn", main.OpenSupport);
		Button(mainGo.transform, "RecommendBtn", main.OpenRecommend);

		GameObject recGo = Child(mainGo.transform, "EquipRecommendWindow");
		EquipRecommendWindow rec = recGo.AddComponent<EquipRecommendWindow>();
		// Destroys the object the field already points at, then links the window to this scene's
		// equip screen.
		Object.DestroyImmediate(rec.m_MenuEquipMain.gameObject);
		rec.m_MenuEquipMain = main;
		// The two arrays pair up by index, so HolytBtn maps to ATTRIBUTE.LIGHT. The loop runs over
		// attrBtns.Length, so attrs must be at least as long.
		string[] attrBtns = { "NeutralBtn", "FireBtn", "WaterBtn", "WindBtn", "DarkBtn", "HolytBtn" };
		CardData.ATTRIBUTE[] attrs = { CardData.ATTRIBUTE.NEUTRAL, CardData.ATTRIBUTE.FIRE, CardData.ATTRIBUTE.WATER,
			CardData.ATTRIBUTE.WIND, CardData.ATTRIBUTE.DARK, CardData.ATTRIBUTE.LIGHT };
		for (int i = 0; i < attrBtns.Length; i++)
		{
			// A new local on each pass gives every lambda its own value. For example, i = 1
			// captures (int)FIRE; capturing i itself would hand all six lambdas its final value,
			// 6.
			int attr = (int)attrs[i];
			Button(recGo.transform, attrBtns[i], () => rec.SetRecommend(attr));
		}
		Button(recGo.transform, "CloseBtn", rec.CloseWindow);

		GameObject selGo = Child(mainGo.transform, "SupportCardSelector");
		SupportCardSelector sel = selGo.AddComponent<SupportCardSelector>();
		sel.m_cardPrefab.SetActive(false);
		sel.transform.Find("CardListPos/CardList");
		Button(sel.transform.Find("CardSortPanel"), "SortBtn", sel.SetSortType);

		// This uses new GameObject rather than Child, so the model view stays active itself and
		// appears once the inactive main panel is shown.
		GameObject modelGo = new GameObject("EquipModelView");
		modelGo.transform.parent = mainGo.transform;
		modelGo.AddComponent<EquipModelView>();

		// Blacksmith artifact making.
		GameObject artGo = Child(ctrlGo.transform, "MenuArtifactSel");
		MenuArtifactSel art = artGo.AddComponent<MenuArtifactSel>();
		art.transform.Find("MenuCardInfoS").gameObject.AddComponent<MenuCardInfoFrameS>();
		art.transform.Find("MenuMatListFrameS").gameObject.AddComponent<MenuMatListFrameS>();
		art.transform.Find("MenuFactoryChara").gameObject.AddComponent<MenuFactoryChara>();
		// Button returns the button's Transform, so MenuBtnDecide goes on the same object whose
		// click calls SetDecide.
		Button(artGo.transform, "MenuBtnDecide", art.SetDecide).gameObject.AddComponent<MenuBtnDecide>();
		art.transform.Find("HomeBtn").gameObject.AddComponent<UIWidget>();
		art.transform.Find("HomeBtn").gameObject.AddComponent<UIButton>();
		art.m_tutorial.gameObject.SetActive(false);
		// Init runs only after the sub-panels are attached and the tutorial is hidden.
		art.Init();

		// Addon screen: the card's addon slots and the addon-stone toggles.
		GameObject addonGo = Child(ctrlGo.transform, "MenuAddon");
		MenuAddonFrameCard frame = Child(addonGo.transform, "MenuAddonFrameCard").AddComponent<MenuAddonFrameCard>();
		frame.m_addons = new MenuAddonAddon[4];
		for (int i = 0; i < frame.m_addons.Length; i++)
		{
			GameObject slot = new GameObject("Addon" + i);
			slot.transform.parent = frame.transform;
			frame.m_addons[i] = slot.AddComponent<MenuAddonAddon>();
			// The slot's m_baseBtn must already exist right after AddComponent, because its click
			// is wired here to that same slot's OnClickTarget.
			EventDelegate.Add(frame.m_addons[i].m_baseBtn.onClick, frame.m_addons[i].OnClickTarget);
		}
		MenuAddonSel addonSel = Child(addonGo.transform, "MenuAddonSel").AddComponent<MenuAddonSel>();
		addonSel.m_stones = new MenuAddonBtnStone[3];
		for (int i = 0; i < addonSel.m_stones.Length; i++)
		{
			GameObject stone = new GameObject("Stone" + i);
			stone.transform.parent = addonSel.transform;
			// The sprite, button and collider are added before MenuAddonBtnStone, so they already
			// exist when that component is attached.
			stone.AddComponent<UISprite>();
			stone.AddComponent<UIButton>();
			stone.AddComponent<BoxCollider>();
			stone.transform.Find("Eff");
			addonSel.m_stones[i] = stone.AddComponent<MenuAddonBtnStone>();
		}
	}

	// An inactive child (a panel opened later by its entry).
	static GameObject Child(Transform parent, string name)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.SetActive(false);
		return go;
	}

	/// <summary>
	/// Buttons stay active, unlike Child panels, and get a BoxCollider so touches can hit them.
	/// </summary>
	static Transform Button(Transform parent, string name, EventDelegate.Callback onClick)
	{
		GameObject go = new GameObject(name);
		go.transform.parent = parent;
		go.AddComponent<BoxCollider>();
		EventDelegate.Add(go.AddComponent<UIButton>().onClick, onClick);
		return go.transform;
	}
}
