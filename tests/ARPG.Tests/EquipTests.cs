/*
 * Opens each equipment screen from the Menu's training mode select and drives it with taps,
 * checking labels, UserStatus and the requests the test's GameServer logged. Open is the shared
 * entry: it loads Menu, taps a mode, and waits until the card stock is in and no request is
 * running. Server replies are changed per test through m_Server.Replies before opening, which is
 * how errors, a sold card and an already-made artifact are set up. UserStatus and LocalSaveData
 * are emptied before and after each test, and disableSetReturn is put back to false in Dispose.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

// Equipment panels (Menu scene as the host builds them, opened through the training mode select) against the
// game-server stand-in: support-deck picker, artifact making, recommended arms (DeckEdit), addon slots/stones,
// equip model drag.
[Collection("Engine")]
public class EquipTests : GameTest
{
	/// <summary>
	/// Root paths of the equip, support picker, artifact and addon screens; the picker sits under
	/// the equip screen.
	/// </summary>
	const string MAIN = "MenuPanel/MenuController/MenuEquipMain/";
	const string SEL = MAIN + "SupportCardSelector/";
	const string ART = "MenuPanel/MenuController/MenuArtifactSel/";
	const string ADDON = "MenuPanel/MenuController/MenuAddon/";

	/// <summary>
	/// false: no reboot to Title, because Open loads the Menu scene itself.
	/// </summary>
	public EquipTests() : base(false)
	{
		Fresh<UserStatus>();
		Fresh<LocalSaveData>();
	}

	public override void Dispose()
	{
		base.Dispose();
		Fresh<UserStatus>();
		Fresh<LocalSaveData>();
		// Put back in case a test left it set.
		ArpgExtensions.disableSetReturn = false;
	}

	static UserStatus Us { get { return Singleton<UserStatus>.GetInstance(); } }

	/// <summary>
	/// Asserts that the tap hit, then steps one frame so its effect is visible to the next check.
	/// </summary>
	static void Tap(string path)
	{
		Assert.True(Player.Tap(path));
		Player.Step();
	}

	/// <summary>
	/// Waits, within the limit, for a logged request containing this text.
	/// </summary>
	bool Sent(string start)
	{
		return Player.RunUntil(() => Asked(start), 3000);
	}

	// The card row in the picker's list that shows this card name.
	static string Card(string name)
	{
		// Searches only the first 15 rows and throws if none shows this name, so a missing card
		// fails loudly instead of returning a wrong path.
		for (int i = 0; i < 15; i++)
		{
			string path = SEL + "CardListPos/CardList/Card" + i;
			if (Shown(path) && Text(path + "/Name") == name)
			{
				return path;
			}
		}
		throw new Exception(name + " not listed");
	}

	// The Menu scene, then that mode's screen from the training mode select, with the card stock in.
	static void Open(string modeBtn)
	{
		Player.LoadScene("Menu");
		Assert.True(Player.RunUntil(() => Shown("MenuPanel/TrainSelMode"), 3000));
		Tap("MenuPanel/TrainSelMode/" + modeBtn);
		// Both must hold: the stock is set and no request is still in flight, or the screen may
		// still be filling.
		Assert.True(Player.RunUntil(() => Us.cardStock != null && !MonoSingleton<RequestManager>.GetInstance().GetIsRequesting(), 3000));
		Player.Step(2);
	}

	static void OpenPicker()
	{
		Open("BtnEquip");
		Tap(MAIN + "SupportBtn");
		// Gives the picker time to build its list before any row is looked up.
		Player.Step(40);
	}

	[Fact]
	public void SupportPickerSelectsUpToTheSlotsAndSavesWithSupportDeckEdit()
	{
		OpenPicker();
		Assert.Equal("1/3", Text(SEL + "CardSortPanel/SupportStatus/Stock/Label"));	// the deck's card, preselected
		Assert.Equal("25", Text(SEL + "CardSortPanel/SupportStatus/SDef/Label"));	// its 10 and its addon's 15 (GetBaseData)
		Tap(Card("風の指輪"));
		Tap(Card("光の兜"));
		Assert.Equal("3/3", Text(SEL + "CardSortPanel/SupportStatus/Stock/Label"));
		// A fourth selection with three slots is ignored, so the count stays at 3/3.
		Tap(Card("フレイムスタッフ"));	// one more than the slots: refused
		Assert.Equal("3/3", Text(SEL + "CardSortPanel/SupportStatus/Stock/Label"));
		Assert.False(Shown(Card("フレイムスタッフ") + "/Selected"));

		Tap(SEL + "CardSortPanel/ConfirmBtn");
		// The three chosen ids are sent in selection order, with 0 filling the last equip_sheet.
		Assert.True(Sent("/SupportDeckEdit.do?set_id=0&equip_sheet=5003&equip_sheet=5005&equip_sheet=5007&equip_sheet=0"));
		// The picker closes after the save, and the equip screen then shows the new count.
		Assert.True(Player.RunUntil(() => !Shown(SEL.TrimEnd('/')), 300));
		Assert.True(Player.RunUntil(() => Text(MAIN + "Support/Num") == "3/3", 300));
		Assert.Equal(new List<long> { 5003, 5005, 5007 }, Us.supportEquipCardIds);
	}

	[Fact]
	public void PickerGreysTheEquipedCardsAndFiltersByType()
	{
		OpenPicker();
		Tap(Card("ロングソード"));	// in the equip set in use: grey, not selectable
		Assert.False(Shown(Card("ロングソード") + "/Selected"));
		Assert.Equal("1/3", Text(SEL + "CardSortPanel/SupportStatus/Stock/Label"));
		// A card that is not listed leaves its row hidden, so the tenth row stays off.
		Assert.False(Shown(SEL + "CardListPos/CardList/Card9"));	// junk (cost 999) not listed

		// Sort window: rings only, close: only the ring is listed.
		Tap(SEL + "CardSortPanel/SortBtn");
		Tap("MenuPanel/MenuController/MenuSortCondition/Type/Ring");
		Tap("MenuPanel/MenuController/MenuSortCondition/CloseBtn");
		Assert.Equal("風の指輪", Text(SEL + "CardListPos/CardList/Card0/Name"));
		Assert.False(Shown(SEL + "CardListPos/CardList/Card1"));
	}

	[Fact]
	public void PickerSkipsASupportCardNoLongerInTheStock()
	{
		string deckList = System.IO.File.ReadAllText(System.IO.Path.Combine(m_Server.DataDir, "DeckList.json"));
		// The deck reply now names 5099 as a support, which the stock no longer holds; the picker
		// must count only 5003 and still preselect it.
		m_Server.Replies["DeckList"] = deckList.Replace("\"supports\": [5003, 0, 0]", "\"supports\": [5003, 5099, 0]");	// 5099 sold
		OpenPicker();
		Assert.Equal("1/3", Text(SEL + "CardSortPanel/SupportStatus/Stock/Label"));
		Assert.True(Shown(Card("ウォーターハンマー") + "/Selected"));
	}

	[Fact]
	public void SupportDeckEditErrorShowsTheWindowAndKeepsTheDeck()
	{
		// A non-zero res_code makes the save fail.
		m_Server.Replies["SupportDeckEdit"] = "{\"res_code\":1}";
		OpenPicker();
		Tap(Card("風の指輪"));
		Tap(SEL + "CardSortPanel/ConfirmBtn");
		Assert.True(Sent("/SupportDeckEdit.do"));
		Assert.True(Player.RunUntil(() => Shown("CommonWindow/Window"), 300));
		Assert.True(Player.RunUntil(() => !Shown(SEL.TrimEnd('/')), 300));
		Player.Step();
		// After the error the deck keeps only its original card, in UserStatus and on the screen.
		Assert.Equal(new List<long> { 5003 }, Us.supportEquipCardIds);
		Assert.Equal("1/3", Text(MAIN + "Support/Num"));
	}

	[Fact]
	public void ArtifactOrderSendsCardEvolveAndShowsTheResult()
	{
		Open("BtnEvolution");
		Player.Step(30);
		// The recipe's first material shows 2 held of 2 needed.
		Assert.Equal("2/2", Text(ART + "MenuMatListFrameS/MatList/Mat0/Num"));
		Tap(ART + "MenuBtnDecide");
		Assert.Equal("アーティファクトを作成しますか？", Text("CommonWindow/Window/Body"));
		Tap("CommonWindow/Window/Btn1");
		Assert.True(Sent("/CardEvolve.do?card_id=5008"));
		Assert.True(Player.RunUntil(() => !MonoSingleton<RequestManager>.GetInstance().GetIsOrderRequesting(), 300));
		Assert.Equal(12000, Us.playerState.money);	// 12500 - 500
		// No card with std id 9001 remains in the stock after the order.
		Assert.False(Us.cardStock.Exists(c => c.stdId == 9001));	// materials used

		Tap(ART + "HomeBtn");	// back to the home, and the artifact making again
		Assert.True(Player.RunUntil(() => Shown("MenuPanel/TrainSelMode"), 300));
		Tap("MenuPanel/TrainSelMode/BtnEvolution");
		Player.Step(5);
		Assert.Equal("賢者の剣フレイムブレード", Text(ART + "MenuCardInfoS/Name"));
		Assert.Equal("320", Text(ART + "MenuCardInfoS/Atk"));
		// With the artifact made, the decide button is no longer shown.
		Assert.False(Shown(ART + "MenuBtnDecide"));
	}

	[Fact]
	public void ArtifactWithoutEnoughMoneyIsRefused()
	{
		Open("BtnEvolution");
		Player.Step(30);
		// Set below the 500 that the order costs, after the screen has loaded.
		Us.playerState.money = 100;
		Tap(ART + "MenuBtnDecide");
		Assert.Equal("ゴールドが足りません。", Text("CommonWindow/Window/Body"));
		Player.Step(10);
		// The refusal happens on the client; no CardEvolve request is sent.
		Assert.False(Asked("CardEvolve"));
	}

	[Fact]
	public void RecommendedArmsAreSavedWithDeckEditAndKeptByTheServer()
	{
		Open("BtnEquip");
		Assert.Equal("ロングソード", Text(MAIN + "Weapon/Name"));
		Tap(MAIN + "RecommendBtn");
		Assert.True(Shown(MAIN + "EquipRecommendWindow"));
		Tap(MAIN + "EquipRecommendWindow/WaterBtn");
		Assert.False(Shown(MAIN + "EquipRecommendWindow"));
		// The water set sends the actor score and both equip ids in one DeckEdit.
		Assert.True(Sent("/DeckEdit.do?set_id=0&actor_score=260&equip_sheet=5003&equip_sheet=5002"));
		Assert.True(Player.RunUntil(() => Text(MAIN + "Weapon/Name") == "ウォーターハンマー", 300));

		// Opening again reloads the deck from the server, so the change must have been kept there.
		Open("BtnEquip");	// the deck from the server again
		Assert.Equal("ウォーターハンマー", Text(MAIN + "Weapon/Name"));
		Assert.Equal(new List<long> { 5003, 5002 }, Us.equipCardIds);
	}

	[Fact]
	public void KeysGoToTheTopOfTheFocusStack()
	{
		Open("BtnEquip");
		GamepadInput.Start();	// the story starts the key reader before the home
		MenuLoginBonus bonus = GameObject.Find("MenuPanel/LoginBonus").GetComponent<MenuLoginBonus>();
		Assert.True(Player.RunUntil(() => GameObject.Find("MenuPanel/LoginBonus/Frame/Icon11").GetComponent<MenuLoginBonusIcon>().isPlay));
		Tap(MAIN + "RecommendBtn");	// its window's close goes over the login-bonus card's skip

		Player.Key(KeyCode.Return);
		Player.Step();
		Assert.False(Shown(MAIN + "EquipRecommendWindow"));
		Player.Step(30);
		// Return only closed the recommend window; the login-bonus card is not yet ended.
		Assert.False(bonus.isEnd);
		Player.Key(KeyCode.DownArrow);	// any key: now the card's
		Assert.True(Player.RunUntil(() => bonus.isEnd));
	}

	[Fact]
	public void DeckEditErrorShowsTheWindowAndTheDeckTheServerKept()
	{
		m_Server.Replies["DeckEdit"] = "{\"res_code\":1}";
		Open("BtnEquip");
		Tap(MAIN + "RecommendBtn");
		Tap(MAIN + "EquipRecommendWindow/WaterBtn");
		Assert.True(Player.RunUntil(() => Shown("CommonWindow/Window"), 300));
		// Closing the error window does not send the order again.
		Tap("CommonWindow/Window/Btn1");	// a refused order is not sent again
		Player.Step(30);
		Assert.Equal("ロングソード", Text(MAIN + "Weapon/Name"));
		Assert.Contains(5001L, Us.equipCardIds);
		// Exactly one DeckEdit was logged.
		lock (m_Server.Log) Assert.Single(m_Server.Log, l => l.Contains("DeckEdit.do"));
		Assert.False(MonoSingleton<RequestManager>.GetInstance().GetIsRequesting());
	}

	[Fact]
	public void AddonScreenShowsTheStockedStonesAndOffersCpForMore()
	{
		Open("BtnAddon");
		string slot = ADDON + "MenuAddonFrameCard/Addon";
		// The first slot shows its addon's type, and the empty second slot shows no title.
		Assert.Equal("AddonType2", GameObject.Find(slot + "0/m_title").GetComponent<UISprite>().spriteName);
		Assert.False(Shown(slot + "1/m_title"));
		// Tapping a slot moves the highlight to it.
		Tap(slot + "1/m_baseBtn");
		Assert.True(Shown(slot + "1/m_goEff"));
		Assert.False(Shown(slot + "0/m_goEff"));

		// One stone in the item stock (ItemList); the others to buy at the master data's price.
		string stone = ADDON + "MenuAddonSel/Stone";
		Assert.Equal("MenuAddonBtnStoneOff", GameObject.Find(stone + "0").GetComponent<UISprite>().spriteName);
		Assert.Equal("MenuAddonBtnStoneBuy", GameObject.Find(stone + "1").GetComponent<UISprite>().spriteName);
		// A stone that is not stocked shows its CP price instead.
		Assert.Equal("20CPで購入", Text(stone + "1/m_price"));
		Tap(stone + "0");
		Assert.Equal("MenuAddonBtnStoneOn", GameObject.Find(stone + "0").GetComponent<UISprite>().spriteName);
		Assert.Equal("1", Text(ADDON + "MenuAddonSel/m_stoneNum"));
		Tap(stone + "1");	// 20 CP, 15 held: not bought, the CP purchase is offered
		Assert.Equal("1", Text(ADDON + "MenuAddonSel/m_stoneNum"));
		Assert.True(Player.RunUntil(() => Shown("CommonWindow/Window"), 3000));
		Assert.Equal("魂玉購入", Text("CommonWindow/Window/Head"));
		Tap("CommonWindow/Window/Btn1");
		Assert.True(Player.RunUntil(() => Text("CommonWindow/Window/Body") == "決済が完了しませんでした。\n購入は行われていません。", 3000));
		// After the failed purchase the CP are unchanged.
		Assert.Equal(15, Us.playerState.cp);
		Tap("CommonWindow/Window/Btn1");	// the purchase ends
		// Tapping the selected stone again clears the selection.
		Tap(stone + "0");
		Assert.Equal("0", Text(ADDON + "MenuAddonSel/m_stoneNum"));
	}

	[Fact]
	public void DraggingTurnsAndScalesTheEquipModel()
	{
		Open("BtnEquip");
		EquipModelView view = GameObject.Find(MAIN + "EquipModelView").GetComponent<EquipModelView>();
		Quaternion before = view.TargetModel.localRotation;
		// A drag of (40, 50) over 5 steps both turns the model and raises its scale above 1.
		Assert.True(Player.Touch(MAIN + "EquipModelView", null, new Vector2(40f, 50f), 5));
		Assert.NotEqual(before, view.TargetModel.localRotation);
		Assert.True(view.GetScale() > 1f);
		// A very large vertical drag is clamped at maxScale.
		Assert.True(Player.Touch(MAIN + "EquipModelView", null, new Vector2(0f, 10000f), 5));
		Assert.Equal(view.maxScale, view.GetScale());
	}
}
