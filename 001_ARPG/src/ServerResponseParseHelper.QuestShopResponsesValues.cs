/*
 * Turns server responses that have already been decoded into string-keyed dictionaries into typed
 * response objects. Each ParseClass_ method is an iterator: it first fills the shared fields
 * through ParseClass_ServerWebResponse, then reads its own fields one by one, yielding null after
 * every step so the caller can spread the work over several MoveNext calls. The utility helpers
 * look up a key, turn the value into text with ToString and convert it with TryParse. Each
 * conversion failure is recorded as one line in the StringBuilder passed by reference. A missing
 * key produces a default value: 0 for numbers, string.Empty for strings and null for arrays.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	/// <summary>
	/// Nothing runs until the enumerator is advanced. The first MoveNext parses the base fields and
	/// stops at the first yield, the second fills clear_mission, and the third returns false. A
	/// caller that stops early leaves the later fields unchanged.
	/// </summary>
	public static IEnumerator ParseClass_MissionStateResponse(Dictionary<string, object> dictionary, MissionStateResponse target)
	{
		// One builder is created per call and shared with every helper below, so all
		// conversion-error lines for this response collect in the same place.
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvPlayerClearMission(dictionary, "clear_mission", ref target.clear_mission, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_OptionGetResponse(Dictionary<string, object> dictionary, OptionGetResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvOption(dictionary, "list", ref target.list, ref stringBuilder);
		yield return null;
	}

	/// <summary>
	/// Only the shared base fields are parsed, so the enumeration ends after one yield.
	/// PresetEditResponse and TutorialOldStepResponse follow the same shape.
	/// </summary>
	public static IEnumerator ParseClass_OptionSetResponse(Dictionary<string, object> dictionary, OptionSetResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_PresentListResponse(Dictionary<string, object> dictionary, PresentListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvPresentData(dictionary, "present_list", ref target.present_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_PresentRecvResponse(Dictionary<string, object> dictionary, PresentRecvResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_list", ref target.reward_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_PresentSellResponse(Dictionary<string, object> dictionary, PresentSellResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "sell_number", ref target.sell_number, ref stringBuilder);
		yield return null;
		// An absent "sell_list" sets the field to null, not to an empty array. An empty list in
		// the payload gives a zero-length array, so readers must handle both cases.
		ParseLongArray(dictionary, "sell_list", ref target.sell_list, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "total_flora", ref target.total_flora, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "total_rare_stone", ref target.total_rare_stone, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_PresetEditResponse(Dictionary<string, object> dictionary, PresetEditResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_PresetListResponse(Dictionary<string, object> dictionary, PresetListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStringArray(dictionary, "datas", ref target.datas, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_OpenLockedTresureBoxResponse(Dictionary<string, object> dictionary, OpenLockedTresureBoxResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvRewardData(dictionary, "value", ref target.value, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "cost_item_id", ref target.cost_item_id, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "cost_value", ref target.cost_value, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "item_boost", ref target.item_boost, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestAreaResponse(Dictionary<string, object> dictionary, QuestAreaResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvQuestArea(dictionary, "area_data_list", ref target.area_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestDungeonResponse(Dictionary<string, object> dictionary, QuestDungeonResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvQuestDungeon(dictionary, "dungeon_data_list", ref target.dungeon_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestDungeonJoinResponse(Dictionary<string, object> dictionary, QuestDungeonJoinResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvQuestDungeonJoin(dictionary, "dungeon_join_data_list", ref target.dungeon_join_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestDungeonStdIdResponse(Dictionary<string, object> dictionary, QuestDungeonStdIdResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvQuestDungeon(dictionary, "dungeon_data", ref target.dungeon_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestEndResponse(Dictionary<string, object> dictionary, QuestEndResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvQuestEnd(dictionary, "end_data", ref target.end_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestStartResponse(Dictionary<string, object> dictionary, QuestStartResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_QuestWorldResponse(Dictionary<string, object> dictionary, QuestWorldResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvQuestWorld(dictionary, "world_data_list", ref target.world_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_StoryViewResponse(Dictionary<string, object> dictionary, StoryViewResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvStoryTopNode(dictionary, "data", ref target.data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_EventChangeShopBuyResponse(Dictionary<string, object> dictionary, EventChangeShopBuyResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref stringBuilder);
		yield return null;
	}

	/// <summary>
	/// Every shop-list method here and EventRewardListResponse read one struct under "shop_data".
	/// The matching buy methods read a reward array under "reward_data_list".
	/// </summary>
	public static IEnumerator ParseClass_EventChangeShopListResponse(Dictionary<string, object> dictionary, EventChangeShopListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvShopData(dictionary, "shop_data", ref target.shop_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_EventRewardGetResponse(Dictionary<string, object> dictionary, EventRewardGetResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_EventRewardListResponse(Dictionary<string, object> dictionary, EventRewardListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvShopData(dictionary, "shop_data", ref target.shop_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildShopBuyResponse(Dictionary<string, object> dictionary, GuildShopBuyResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildShopListResponse(Dictionary<string, object> dictionary, GuildShopListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvShopData(dictionary, "shop_data", ref target.shop_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_NormalShopBuyResponse(Dictionary<string, object> dictionary, NormalShopBuyResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_NormalShopListResponse(Dictionary<string, object> dictionary, NormalShopListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvShopData(dictionary, "shop_data", ref target.shop_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_RingChangeShopBuyResponse(Dictionary<string, object> dictionary, RingChangeShopBuyResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_RingChangeShopListResponse(Dictionary<string, object> dictionary, RingChangeShopListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvShopData(dictionary, "shop_data", ref target.shop_data, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_ShopMenuListResponse(Dictionary<string, object> dictionary, ShopMenuListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvShopType(dictionary, "shop_menu", ref target.shop_menu, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_TutorialLoadResponse(Dictionary<string, object> dictionary, TutorialLoadResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvTutorialFlag(dictionary, "flags", ref target.flags, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_TutorialOldStepResponse(Dictionary<string, object> dictionary, TutorialOldStepResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_TutorialSaveResponse(Dictionary<string, object> dictionary, TutorialSaveResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_TutorialStepResponse(Dictionary<string, object> dictionary, TutorialStepResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_TutorialStepOldResponse(Dictionary<string, object> dictionary, TutorialStepOldResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_CpInfoResponse(Dictionary<string, object> dictionary, CpInfoResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "buy", ref target.buy, ref stringBuilder);
		yield return null;
		ParseInt(dictionary, "free", ref target.free, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_UserBasicDataResponse(Dictionary<string, object> dictionary, UserBasicDataResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStruct_SSvPlayerBasicData(dictionary, "player_basic", ref target.player_basic, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_UserRecoverApResponse(Dictionary<string, object> dictionary, UserRecoverApResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_UserRenameResponse(Dictionary<string, object> dictionary, UserRenameResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseInt(dictionary, "is_success", ref target.is_success, ref stringBuilder);
		yield return null;
	}

	public static IEnumerator ParseClass_LastBossWinnerListResponse(Dictionary<string, object> dictionary, LastBossWinnerListResponse target)
	{
		var stringBuilder = new StringBuilder();

		// 親クラスのパース.
		ParseClass_ServerWebResponse(dictionary, target, ref stringBuilder);
		yield return null;

		// フィールドのパース.
		ParseStructArray_SSvFriendData(dictionary, "datas", ref target.datas, ref stringBuilder);
		yield return null;
	}

///////////////////////////////// ユーティリティ /////////////////////////////////

	// 型ごとのパース実装.
	static void ParseString_Core(object item, string stName, ref string fieldString, ref StringBuilder stringBuilder)
	{
		// No conversion is needed, so any non-null value is accepted through ToString (a number 12
		// becomes "12"). Nothing is appended to the builder here, and stName is not used.
		fieldString = item.ToString();
	}

	public static void ParseString(Dictionary<string, object> dictionary, string stName, ref string fieldString, ref StringBuilder stringBuilder)
	{
		// A missing key leaves string.Empty, whereas the array helpers below set null for a
		// missing key.
		if(dictionary.ContainsKey(stName))
		{
			ParseString_Core(dictionary[stName], stName, ref fieldString, ref stringBuilder);
		}
		else
		{
			fieldString = string.Empty;
		}
	}

	public static void ParseStringArray(Dictionary<string, object> dictionary, string stName, ref string[] fieldStringArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			// The value must be a List<object>. Any other type makes this cast throw
			// InvalidCastException, which propagates out of the ParseClass iterator that called
			// it.
			var kazu = (List<object>)dictionary[stName];
			fieldStringArray = new string[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				// The counter i chooses the array slot and also builds the element name, so the
				// third element of "datas" is reported as "datas[2]".
				ParseString_Core(kazu[i], stName + "[" + i + "]", ref fieldStringArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			fieldStringArray = null;
		}
	}

	static void ParseSbyte_Core(object item, string stName, ref sbyte fieldSbyte, ref StringBuilder stringBuilder)
	{
		// On failure TryParse sets the out field to 0. A value such as 200, outside sbyte's
		// -128..127 range, therefore leaves 0 in the field and logs "convert error " plus the name
		// instead of throwing. A null value would throw NullReferenceException from ToString.
		if(!sbyte.TryParse(item.ToString(), out fieldSbyte))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseSbyte(Dictionary<string, object> dictionary, string stName, ref sbyte fieldSbyte, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseSbyte_Core(dictionary[stName], stName, ref fieldSbyte, ref stringBuilder);
		}
		else
		{
			// An absent key overwrites the field with 0, so a reused target does not keep a value
			// from an earlier response.
			fieldSbyte = 0;
		}
	}

	public static void ParseSbyteArray(Dictionary<string, object> dictionary, string stName, ref sbyte[] fieldSbyteArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldSbyteArray = new sbyte[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				ParseSbyte_Core(kazu[i], stName + "[" + i + "]", ref fieldSbyteArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			fieldSbyteArray = null;
		}
	}

	public static void ParseSbyteMultiArray(Dictionary<string, object> dictionary, string stName, ref sbyte[][] fieldSbyteArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			// This builds a jagged array. The outer array is sized from the outer list, then each
			// row gets its own length, so [[1, 2], [3]] becomes rows of length 2 and 1.
			fieldSbyteArray = new sbyte[kazu.Count][];
			var i = 0;
			foreach(var items in kazu) {
				// Each outer entry must itself be a List<object>. A non-list row throws
				// InvalidCastException after the earlier rows have already been filled.
				var subkazu = (List<object>)kazu[i];
				fieldSbyteArray[i] = new sbyte[subkazu.Count];
				var j = 0;
				foreach(var item in subkazu) {
					// Names carry both indices, so a bad value in the second row's first slot is
					// logged as name[1][0].
					ParseSbyte_Core(subkazu[j], stName + "[" + i + "][" + j + "]", ref fieldSbyteArray[i][j], ref stringBuilder);
					++j;
				}
				++i;
			}
		}
		else
		{
			fieldSbyteArray = null;
		}
	}

	static void ParseShort_Core(object item, string stName, ref short fieldShort, ref StringBuilder stringBuilder)
	{
		// short holds -32768..32767. Text such as 40000 fails the parse, leaves 0 and adds one
		// error line.
		if(!short.TryParse(item.ToString(), out fieldShort))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseShort(Dictionary<string, object> dictionary, string stName, ref short fieldShort, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseShort_Core(dictionary[stName], stName, ref fieldShort, ref stringBuilder);
		}
		else
		{
			fieldShort = 0;
		}
	}

	public static void ParseShortArray(Dictionary<string, object> dictionary, string stName, ref short[] fieldShortArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldShortArray = new short[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				ParseShort_Core(kazu[i], stName + "[" + i + "]", ref fieldShortArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			fieldShortArray = null;
		}
	}

	public static void ParseShortMultiArray(Dictionary<string, object> dictionary, string stName, ref short[][] fieldShortArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldShortArray = new short[kazu.Count][];
			var i = 0;
			foreach(var items in kazu) {
				var subkazu = (List<object>)kazu[i];
				fieldShortArray[i] = new short[subkazu.Count];
				var j = 0;
				foreach(var item in subkazu) {
					ParseShort_Core(subkazu[j], stName + "[" + i + "][" + j + "]", ref fieldShortArray[i][j], ref stringBuilder);
					++j;
				}
				++i;
			}
		}
		else
		{
			fieldShortArray = null;
		}
	}

	static void ParseInt_Core(object item, string stName, ref int fieldInt, ref StringBuilder stringBuilder)
	{
		// Conversion goes through text. A boxed integral value such as 42 gives "42" and parses. A
		// fractional value such as 1.5 does not form an integer string, so the field becomes 0 and
		// the key is logged.
		if(!int.TryParse(item.ToString(), out fieldInt))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseInt(Dictionary<string, object> dictionary, string stName, ref int fieldInt, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseInt_Core(dictionary[stName], stName, ref fieldInt, ref stringBuilder);
		}
		else
		{
			// Missing int keys read as 0, which matches what a failed parse leaves behind. Callers
			// therefore cannot tell "absent" from "bad" by the field alone, only by the builder's
			// lines.
			fieldInt = 0;
		}
	}

	public static void ParseIntArray(Dictionary<string, object> dictionary, string stName, ref int[] fieldIntArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldIntArray = new int[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				// Every element is converted even after an earlier one fails. The array always has
				// the list's length, with 0 in each failed slot.
				ParseInt_Core(kazu[i], stName + "[" + i + "]", ref fieldIntArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			// An absent key sets the array reference to null, replacing any array the target held
			// before.
			fieldIntArray = null;
		}
	}

	public static void ParseIntMultiArray(Dictionary<string, object> dictionary, string stName, ref int[][] fieldIntArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldIntArray = new int[kazu.Count][];
			var i = 0;
			foreach(var items in kazu) {
				var subkazu = (List<object>)kazu[i];
				// Each row is allocated to its own sublist's count before its elements are parsed,
				// so rows may differ in length.
				fieldIntArray[i] = new int[subkazu.Count];
				var j = 0;
				foreach(var item in subkazu) {
					ParseInt_Core(subkazu[j], stName + "[" + i + "][" + j + "]", ref fieldIntArray[i][j], ref stringBuilder);
					++j;
				}
				++i;
			}
		}
		else
		{
			fieldIntArray = null;
		}
	}

	static void ParseLong_Core(object item, string stName, ref long fieldLong, ref StringBuilder stringBuilder)
	{
		// long is the widest integer type handled here. Values beyond its range, such as a
		// 20-digit number, fail the parse, leave 0 and log the indexed name.
		if(!long.TryParse(item.ToString(), out fieldLong))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseLong(Dictionary<string, object> dictionary, string stName, ref long fieldLong, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseLong_Core(dictionary[stName], stName, ref fieldLong, ref stringBuilder);
		}
		else
		{
			fieldLong = 0;
		}
	}

	public static void ParseLongArray(Dictionary<string, object> dictionary, string stName, ref long[] fieldLongArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldLongArray = new long[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				// ParseLongArray is the helper behind sell_list above. Each element's failure is
				// logged as sell_list[i] with its position.
				ParseLong_Core(kazu[i], stName + "[" + i + "]", ref fieldLongArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			fieldLongArray = null;
		}
	}

	public static void ParseLongMultiArray(Dictionary<string, object> dictionary, string stName, ref long[][] fieldLongArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			fieldLongArray = new long[kazu.Count][];
			var i = 0;
			foreach(var items in kazu) {
				var subkazu = (List<object>)kazu[i];
				fieldLongArray[i] = new long[subkazu.Count];
				var j = 0;
				foreach(var item in subkazu) {
					ParseLong_Core(subkazu[j], stName + "[" + i + "][" + j + "]", ref fieldLongArray[i][j], ref stringBuilder);
					++j;
				}
				++i;
			}
		}
		else
		{
			fieldLongArray = null;
		}
	}

	static void ParseByte_Core(object item, string stName, ref byte fieldByte, ref StringBuilder stringBuilder)
	{
		// byte is unsigned, 0..255. Text such as -1 or 256 fails the parse, sets 0 and logs the
		// key.
		if(!byte.TryParse(item.ToString(), out fieldByte))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseByte(Dictionary<string, object> dictionary, string stName, ref byte fieldByte, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseByte_Core(dictionary[stName], stName, ref fieldByte, ref stringBuilder);
		}
		else
		{
			fieldByte = 0;
		}
	}

	public static void ParseByteArray(Dictionary<string, object> dictionary, string stName, ref byte[] fieldByteArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			var kazu = (List<object>)dictionary[stName];
			// The array is sized from the list count before any element is parsed. An empty list
			// gives a zero-length array, not null.
			fieldByteArray = new byte[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				ParseByte_Core(kazu[i], stName + "[" + i + "]", ref fieldByteArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			fieldByteArray = null;
		}
	}
}
