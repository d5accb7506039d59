/*
 * Fills server response objects from a reply that has already been decoded into a string-keyed
 * dictionary. There is one iterator method per response type, covering story, invite, card, chat,
 * account transfer, base data, crafting, deck and ranking replies. Each iterator first fills the
 * shared base fields through ParseClass_ServerWebResponse. It then copies each named key into the
 * matching target field with a type-specific helper and yields null after every step. Since these
 * are C# iterators, nothing runs until the caller calls MoveNext, and each later MoveNext parses
 * one more field. The target is written in place, and one StringBuilder is threaded by ref through
 * all helpers of a single parse.
 */
using System.Collections.Generic;
using System.Text;
using System.Collections;

public partial class ServerResponseParseHelper
{
///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : HomeStoryResponse

	public static IEnumerator ParseClass_HomeStoryResponse(Dictionary<string, object> dictionary, HomeStoryResponse target)
	{
		// A new builder per call keeps the error text of one parse apart from any other, even when
		// several of these iterators are stepped in turn. It is passed by ref, so each helper may
		// append to it or replace the instance.
		StringBuilder err_log_string = new StringBuilder();
		// The base fields are filled before the first yield. After the first MoveNext returns
		// true, the shared response fields are already set but node_list is not. Code that reads
		// target before the iterator finishes sees a partly filled object.
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		// Trace for this reply: the first MoveNext runs up to here and returns true, the second
		// parses node_list and returns true at the next yield, and the third finds no more code
		// and returns false.
		yield return null;
		// node_list is read as an array of SSvStoryTopNode. target.node_list must stay a field,
		// because C# cannot pass a property by ref; the same holds for every target member passed
		// this way in this file.
		ParseStructArray_SSvStoryTopNode(dictionary, "node_list", ref target.node_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : AtomAtomInviteResponse

	public static IEnumerator ParseClass_AtomAtomInviteResponse(Dictionary<string, object> dictionary, AtomAtomInviteResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		// The target is handed to the base parser as it is, so the base fields and this reply's
		// own field end up on the same object.
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// The key text must match the reply exactly. With the default comparer of
		// Dictionary<string, object>, the lookup is case-sensitive, so "invite_url" would not find
		// a key spelled with capitals.
		ParseString(dictionary, "invite_url", ref target.invite_url, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : AtomAtomRewardResponse

	public static IEnumerator ParseClass_AtomAtomRewardResponse(Dictionary<string, object> dictionary, AtomAtomRewardResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// prizepack_id is read as an int, and info_msg follows as a string one step later. A
		// caller that stops stepping between them sees the id set but the message not yet read.
		ParseInt(dictionary, "prizepack_id", ref target.prizepack_id, ref err_log_string);
		yield return null;
		ParseString(dictionary, "info_msg", ref target.info_msg, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : AutowordsEditResponse

	public static IEnumerator ParseClass_AutowordsEditResponse(Dictionary<string, object> dictionary, AutowordsEditResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		// Only the shared base fields are read here, so this iterator takes two MoveNext calls:
		// one that runs this parse and returns true, and one that returns false.
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : AutowordsListResponse

	public static IEnumerator ParseClass_AutowordsListResponse(Dictionary<string, object> dictionary, AutowordsListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// awords becomes an array of SSvAutoWord. The element type is fixed by the helper's name,
		// so changing the element type also means switching to the matching ParseStructArray_
		// helper.
		ParseStructArray_SSvAutoWord(dictionary, "awords", ref target.awords, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : BoostItemUseResponse

	public static IEnumerator ParseClass_BoostItemUseResponse(Dictionary<string, object> dictionary, BoostItemUseResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// boost_time uses ParseLong while boost_title uses ParseString. Each helper must agree
		// with the declared type of the field it receives by ref, or the call does not compile.
		ParseLong(dictionary, "boost_time", ref target.boost_time, ref err_log_string);
		yield return null;
		ParseString(dictionary, "boost_title", ref target.boost_title, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : AlbumResponse

	public static IEnumerator ParseClass_AlbumResponse(Dictionary<string, object> dictionary, AlbumResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "total_num", ref target.total_num, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "max_num", ref target.max_num, ref err_log_string);
		yield return null;
		// Four MoveNext calls return true for this reply: the base fields, total_num, max_num, and
		// then the SSvAlbumInfo array. The fifth call returns false.
		ParseStructArray_SSvAlbumInfo(dictionary, "info", ref target.info, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardAddonResponse

	public static IEnumerator ParseClass_CardAddonResponse(Dictionary<string, object> dictionary, CardAddonResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// is_success is read with ParseInt here and in every other reply in this file that carries
		// it, so it arrives as a number rather than a bool.
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "money", ref target.money, ref err_log_string);
		yield return null;
		// cutinType is the only camel-case key in this reply. Each key string follows the reply's
		// spelling, not the naming style of the surrounding keys.
		ParseInt(dictionary, "cutinType", ref target.cutinType, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardComposeResponse

	public static IEnumerator ParseClass_CardComposeResponse(Dictionary<string, object> dictionary, CardComposeResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// order_train is a single SSvTrainOrderData value, so ParseStruct_ is used here rather
		// than the array helper.
		ParseStruct_SSvTrainOrderData(dictionary, "order_train", ref target.order_train, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardEvolveResponse

	public static IEnumerator ParseClass_CardEvolveResponse(Dictionary<string, object> dictionary, CardEvolveResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// evo_data is likewise one SSvEvoOrderData value, not an array.
		ParseStruct_SSvEvoOrderData(dictionary, "evo_data", ref target.evo_data, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardExtendResponse

	public static IEnumerator ParseClass_CardExtendResponse(Dictionary<string, object> dictionary, CardExtendResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "value", ref target.value, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "costStdId", ref target.costStdId, ref err_log_string);
		yield return null;
		// value, costStdId and costValue are three separate int reads. Each step yields on its
		// own, so the three fields are set across three MoveNext calls rather than together.
		ParseInt(dictionary, "costValue", ref target.costValue, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardListResponse

	public static IEnumerator ParseClass_CardListResponse(Dictionary<string, object> dictionary, CardListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEquipData(dictionary, "equiped", ref target.equiped, ref err_log_string);
		yield return null;
		// equiped is parsed before card. DeckListResponse reads the same two keys with the same
		// helpers in the same order, so a change to either layout affects both replies.
		ParseStructArray_SSvCardData(dictionary, "card", ref target.card, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardLockResponse

	public static IEnumerator ParseClass_CardLockResponse(Dictionary<string, object> dictionary, CardLockResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CardSellResponse

	public static IEnumerator ParseClass_CardSellResponse(Dictionary<string, object> dictionary, CardSellResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "total_flora", ref target.total_flora, ref err_log_string);
		yield return null;
		// total_flora and total_rare_stone are both ints, read one per step after the base fields.
		ParseInt(dictionary, "total_rare_stone", ref target.total_rare_stone, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatResponse

	public static IEnumerator ParseClass_ChatResponse(Dictionary<string, object> dictionary, ChatResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// chat_record_list is parsed the same way in GetChatPostsResponse, so both replies depend
		// on the same SSvChatRecord element helper.
		ParseStructArray_SSvChatRecord(dictionary, "chat_record_list", ref target.chat_record_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatAddMemberResponse

	public static IEnumerator ParseClass_ChatAddMemberResponse(Dictionary<string, object> dictionary, ChatAddMemberResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatEntryResponse

	public static IEnumerator ParseClass_ChatEntryResponse(Dictionary<string, object> dictionary, ChatEntryResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseString(dictionary, "key", ref target.key, ref err_log_string);
		yield return null;
		// key is one string, while room_list goes through ParseStringArray, so target.room_list
		// must be a string array.
		ParseStringArray(dictionary, "room_list", ref target.room_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatExitResponse

	public static IEnumerator ParseClass_ChatExitResponse(Dictionary<string, object> dictionary, ChatExitResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatGetMemberListResponse

	public static IEnumerator ParseClass_ChatGetMemberListResponse(Dictionary<string, object> dictionary, ChatGetMemberListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// member_list is read as an array of SSvFriendData after the base fields.
		ParseStructArray_SSvFriendData(dictionary, "member_list", ref target.member_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatGroupRoomCreateResponse

	public static IEnumerator ParseClass_ChatGroupRoomCreateResponse(Dictionary<string, object> dictionary, ChatGroupRoomCreateResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// chat_thread is one SSvChatThread here, while ChatGroupRoomListResponse reads an array of
		// the same type under chat_thread_list.
		ParseStruct_SSvChatThread(dictionary, "chat_thread", ref target.chat_thread, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatGroupRoomJoinResponse

	public static IEnumerator ParseClass_ChatGroupRoomJoinResponse(Dictionary<string, object> dictionary, ChatGroupRoomJoinResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// is_already_free uses ParseSbyte, so the field must be declared sbyte. With join_room as
		// a long and message as a string, this parser has four steps that return true.
		ParseSbyte(dictionary, "is_already_free", ref target.is_already_free, ref err_log_string);
		yield return null;
		ParseLong(dictionary, "join_room", ref target.join_room, ref err_log_string);
		yield return null;
		ParseString(dictionary, "message", ref target.message, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatGroupRoomListResponse

	public static IEnumerator ParseClass_ChatGroupRoomListResponse(Dictionary<string, object> dictionary, ChatGroupRoomListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStructArray_SSvChatThread(dictionary, "chat_thread_list", ref target.chat_thread_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatNewMessageResponse

	public static IEnumerator ParseClass_ChatNewMessageResponse(Dictionary<string, object> dictionary, ChatNewMessageResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStruct_SSvChatNewMessage(dictionary, "new_message", ref target.new_message, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatPopupResponse

	public static IEnumerator ParseClass_ChatPopupResponse(Dictionary<string, object> dictionary, ChatPopupResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// tid, time and reloadTime are all read as long, and msg as a string, in the order listed.
		// reloadTime is camel case while the others are not, and each key is matched exactly as
		// written.
		ParseLong(dictionary, "tid", ref target.tid, ref err_log_string);
		yield return null;
		ParseLong(dictionary, "time", ref target.time, ref err_log_string);
		yield return null;
		ParseString(dictionary, "msg", ref target.msg, ref err_log_string);
		yield return null;
		ParseLong(dictionary, "reloadTime", ref target.reloadTime, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatStartResponse

	public static IEnumerator ParseClass_ChatStartResponse(Dictionary<string, object> dictionary, ChatStartResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// room is an array of SSvChatRoom.
		ParseStructArray_SSvChatRoom(dictionary, "room", ref target.room, ref err_log_string);
		yield return null;
		// black_list is a plain int array read through ParseIntArray, not a struct array.
		ParseIntArray(dictionary, "black_list", ref target.black_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : ChatUnfairReportResponse

	public static IEnumerator ParseClass_ChatUnfairReportResponse(Dictionary<string, object> dictionary, ChatUnfairReportResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		// This reply has no fields of its own, so like AutowordsEditResponse its parse ends after
		// the base step.
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : GetChatPostsResponse

	public static IEnumerator ParseClass_GetChatPostsResponse(Dictionary<string, object> dictionary, GetChatPostsResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// This line uses the same key and helper as ChatResponse; the two parsers differ only in
		// the target type.
		ParseStructArray_SSvChatRecord(dictionary, "chat_record_list", ref target.chat_record_list, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : LogActChatResponse

	public static IEnumerator ParseClass_LogActChatResponse(Dictionary<string, object> dictionary, LogActChatResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CommonAccountTransferResponse

	public static IEnumerator ParseClass_CommonAccountTransferResponse(Dictionary<string, object> dictionary, CommonAccountTransferResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// account_id is read as a string after the base fields.
		ParseString(dictionary, "account_id", ref target.account_id, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CommonAccountTransferPasswordRegistResponse

	public static IEnumerator ParseClass_CommonAccountTransferPasswordRegistResponse(Dictionary<string, object> dictionary, CommonAccountTransferPasswordRegistResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// limit_time is a long here and in CommonGetAccountTransferInfoResponse, which reads it
		// after transfer_id.
		ParseLong(dictionary, "limit_time", ref target.limit_time, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CommonGetAccountTransferInfoResponse

	public static IEnumerator ParseClass_CommonGetAccountTransferInfoResponse(Dictionary<string, object> dictionary, CommonGetAccountTransferInfoResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseString(dictionary, "transfer_id", ref target.transfer_id, ref err_log_string);
		yield return null;
		ParseLong(dictionary, "limit_time", ref target.limit_time, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CommonGetUrlResponse

	public static IEnumerator ParseClass_CommonGetUrlResponse(Dictionary<string, object> dictionary, CommonGetUrlResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// Nine fields follow the base step: six strings, then line_tgt and line_log as ints, then
		// matching_key as a string. The iterator therefore yields ten times before MoveNext
		// returns false.
		ParseString(dictionary, "asset_bundle_url", ref target.asset_bundle_url, ref err_log_string);
		yield return null;
		// asset_bundle_ver is kept as text through ParseString rather than ParseInt.
		ParseString(dictionary, "asset_bundle_ver", ref target.asset_bundle_ver, ref err_log_string);
		yield return null;
		ParseString(dictionary, "base_data_url", ref target.base_data_url, ref err_log_string);
		yield return null;
		ParseString(dictionary, "notice_url", ref target.notice_url, ref err_log_string);
		yield return null;
		ParseString(dictionary, "help_url", ref target.help_url, ref err_log_string);
		yield return null;
		ParseString(dictionary, "chat_url", ref target.chat_url, ref err_log_string);
		yield return null;
		// line_tgt and line_log sit between the string reads, and they must remain int fields to
		// match ParseInt.
		ParseInt(dictionary, "line_tgt", ref target.line_tgt, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "line_log", ref target.line_log, ref err_log_string);
		yield return null;
		ParseString(dictionary, "matching_key", ref target.matching_key, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : GetBaseDataResponse

	public static IEnumerator ParseClass_GetBaseDataResponse(Dictionary<string, object> dictionary, GetBaseDataResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		// This is the longest parser here: the base step plus forty field steps. A caller that
		// steps once per frame needs forty-one MoveNext calls that return true, and a forty-second
		// that returns false.
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// cache_hash is parsed before any of the list fields, so it is already set when the lists
		// are still being read.
		ParseString(dictionary, "cache_hash", ref target.cache_hash, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSkill(dictionary, "skill_list", ref target.skill_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSkillAttack(dictionary, "skill_attack_list", ref target.skill_attack_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvAddon(dictionary, "equip_addon_list", ref target.equip_addon_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvAddonType(dictionary, "equip_addon_type_list", ref target.equip_addon_type_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvAddonSwitch(dictionary, "equip_addon_switch_type_list", ref target.equip_addon_switch_type_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEquipSeries(dictionary, "equip_series_list", ref target.equip_series_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEffectParam(dictionary, "effect_list", ref target.effect_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvLoadingTip(dictionary, "tips_list", ref target.tips_list, ref err_log_string);
		yield return null;
		// The equip_attack elements use the SSvPlayerCombo layout.
		ParseStructArray_SSvPlayerCombo(dictionary, "equip_attack", ref target.equip_attack, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEnemy(dictionary, "enemy_list", ref target.enemy_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEnemyAttack(dictionary, "enemy_attack_list", ref target.enemy_attack_list, ref err_log_string);
		yield return null;
		// actor_parts_list is read with ParseStruct_, so despite its list-like key it fills one
		// SSvActorParts value. The field must be that struct type, not an array.
		ParseStruct_SSvActorParts(dictionary, "actor_parts_list", ref target.actor_parts_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvTrainGrowFunc(dictionary, "equip_train_list", ref target.equip_train_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvActTutorial(dictionary, "act_tutorial_list", ref target.act_tutorial_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSeqTutorial(dictionary, "seq_tutorial_list", ref target.seq_tutorial_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvNaviChara(dictionary, "navi_chara_list", ref target.navi_chara_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvCommonWindowData(dictionary, "common_window_list", ref target.common_window_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvText(dictionary, "text_list", ref target.text_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvPlayerRank(dictionary, "player_rank_list", ref target.player_rank_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvGameParam(dictionary, "game_param_list", ref target.game_param_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvTreasureBoxIcon(dictionary, "treasure_box_icon", ref target.treasure_box_icon, ref err_log_string);
		yield return null;
		ParseStructArray_SSvShopType(dictionary, "shop_type_list", ref target.shop_type_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvCpImmediate(dictionary, "cp_immediate_list", ref target.cp_immediate_list, ref err_log_string);
		yield return null;
		// sv_def is another single struct among the arrays, read as one SSvSvDef.
		ParseStruct_SSvSvDef(dictionary, "sv_def", ref target.sv_def, ref err_log_string);
		yield return null;
		ParseStructArray_SSvStageModel(dictionary, "stage_model_list", ref target.stage_model_list, ref err_log_string);
		yield return null;
		// The key and field are both card_model_list, but the element type is SSvEquipModel. Keep
		// the key, the field and the helper in step when changing any of them.
		ParseStructArray_SSvEquipModel(dictionary, "card_model_list", ref target.card_model_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvFaceModel(dictionary, "face_model_list", ref target.face_model_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvHairModel(dictionary, "hair_model_list", ref target.hair_model_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvMenuInfo(dictionary, "menu_list", ref target.menu_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvTreasureBox(dictionary, "treasure_box", ref target.treasure_box, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEnemyModel(dictionary, "enemy_model", ref target.enemy_model, ref err_log_string);
		yield return null;
		// default_name is read as one SSvDefaultName value rather than an array.
		ParseStruct_SSvDefaultName(dictionary, "default_name", ref target.default_name, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSupportCondition(dictionary, "support_condition_list", ref target.support_condition_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSupportEffect(dictionary, "support_effect_list", ref target.support_effect_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvSupportRatio(dictionary, "support_ratio_list", ref target.support_ratio_list, ref err_log_string);
		yield return null;
		ParseStructArray_SSvOrbModel(dictionary, "orb_model", ref target.orb_model, ref err_log_string);
		yield return null;
		ParseStructArray_SSvAbility(dictionary, "ability", ref target.ability, ref err_log_string);
		yield return null;
		ParseStructArray_SSvLineMessage(dictionary, "line_mes", ref target.line_mes, ref err_log_string);
		yield return null;
		// base_hash is the last step, read as an array of SSvBaseData. After this yield, the next
		// MoveNext returns false.
		ParseStructArray_SSvBaseData(dictionary, "base_hash", ref target.base_hash, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftItemCancelResponse

	public static IEnumerator ParseClass_CraftItemCancelResponse(Dictionary<string, object> dictionary, CraftItemCancelResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// dat is a single SSvPlayerDataFactory. The cancel, exec, shop-upgrade and shortening
		// craft replies read the same key with the same helper.
		ParseStruct_SSvPlayerDataFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftItemChancelResponse

	public static IEnumerator ParseClass_CraftItemChancelResponse(Dictionary<string, object> dictionary, CraftItemChancelResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// This body is identical to the CraftItemCancelResponse parser apart from the target type.
		ParseStruct_SSvPlayerDataFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftItemExecResponse

	public static IEnumerator ParseClass_CraftItemExecResponse(Dictionary<string, object> dictionary, CraftItemExecResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStruct_SSvPlayerDataFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftItemListResponse

	public static IEnumerator ParseClass_CraftItemListResponse(Dictionary<string, object> dictionary, CraftItemListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// itemdat is an array of SSvGameDataFactoryItem, unlike the single dat struct in the other
		// craft replies.
		ParseStructArray_SSvGameDataFactoryItem(dictionary, "itemdat", ref target.itemdat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftItemReceiveResponse

	public static IEnumerator ParseClass_CraftItemReceiveResponse(Dictionary<string, object> dictionary, CraftItemReceiveResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// Unlike the other craft replies, dat here uses SSvPlayerDataCompleteFactory, so its field
		// type differs even though the key is the same.
		ParseStruct_SSvPlayerDataCompleteFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftParamResponse

	public static IEnumerator ParseClass_CraftParamResponse(Dictionary<string, object> dictionary, CraftParamResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// This uses the same struct type as dat in the other craft replies, but reads it under the
		// key factory_param into a field of that name.
		ParseStruct_SSvPlayerDataFactory(dictionary, "factory_param", ref target.factory_param, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftShopUpgradeExecResponse

	public static IEnumerator ParseClass_CraftShopUpgradeExecResponse(Dictionary<string, object> dictionary, CraftShopUpgradeExecResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStruct_SSvPlayerDataFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CraftShorteningResponse

	public static IEnumerator ParseClass_CraftShorteningResponse(Dictionary<string, object> dictionary, CraftShorteningResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStruct_SSvPlayerDataFactory(dictionary, "dat", ref target.dat, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : DeckEditResponse

	public static IEnumerator ParseClass_DeckEditResponse(Dictionary<string, object> dictionary, DeckEditResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : DeckEquipedResponse

	public static IEnumerator ParseClass_DeckEquipedResponse(Dictionary<string, object> dictionary, DeckEquipedResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// weapon_base_id is an int, while atk_speed and move_speed use ParseFloat, so those two
		// fields must be declared float.
		ParseInt(dictionary, "weapon_base_id", ref target.weapon_base_id, ref err_log_string);
		yield return null;
		ParseFloat(dictionary, "atk_speed", ref target.atk_speed, ref err_log_string);
		yield return null;
		ParseFloat(dictionary, "move_speed", ref target.move_speed, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : DeckListResponse

	public static IEnumerator ParseClass_DeckListResponse(Dictionary<string, object> dictionary, DeckListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseStructArray_SSvEquipData(dictionary, "equiped", ref target.equiped, ref err_log_string);
		yield return null;
		// This uses the same two keys and helpers as CardListResponse, in the same order.
		ParseStructArray_SSvCardData(dictionary, "card", ref target.card, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : SetMainDeckResponse

	public static IEnumerator ParseClass_SetMainDeckResponse(Dictionary<string, object> dictionary, SetMainDeckResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : SupportDeckEditResponse

	public static IEnumerator ParseClass_SupportDeckEditResponse(Dictionary<string, object> dictionary, SupportDeckEditResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		ParseInt(dictionary, "is_success", ref target.is_success, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : UserEquipListResponse

	public static IEnumerator ParseClass_UserEquipListResponse(Dictionary<string, object> dictionary, UserEquipListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// equip_param is an array of SSvActionEquip.
		ParseStructArray_SSvActionEquip(dictionary, "equip_param", ref target.equip_param, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CloseEventRankingDataResponse

	public static IEnumerator ParseClass_CloseEventRankingDataResponse(Dictionary<string, object> dictionary, CloseEventRankingDataResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// event_data is one SSvEventData value read after the base fields.
		ParseStruct_SSvEventData(dictionary, "event_data", ref target.event_data, ref err_log_string);
		yield return null;
	}

///////////////////////////////////////////////////////////////////////
//---------------------------------------
// クラス : CloseEventRankingListResponse

	public static IEnumerator ParseClass_CloseEventRankingListResponse(Dictionary<string, object> dictionary, CloseEventRankingListResponse target)
	{
		StringBuilder err_log_string = new StringBuilder();
		ParseClass_ServerWebResponse(dictionary, target, ref err_log_string);
		yield return null;
		// rank_list is read as an array of SSvRankData. Like the other parsers here, the iterator
		// returns false on the call after this yield.
		ParseStructArray_SSvRankData(dictionary, "rank_list", ref target.rank_list, ref err_log_string);
		yield return null;
	}
}
