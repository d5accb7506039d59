/*
 * Fills typed response objects from an already-decoded key/value dictionary, one response type per
 * method, as iterator methods that hand control back to the caller after each field. Every method
 * first runs the shared ParseClass_ServerWebResponse step on the target and then, in source order,
 * one typed helper per extra field, each keyed by a string literal and writing through a ref to a
 * field of the target. A new StringBuilder is created per call and the same instance is passed by
 * ref to every helper within that call. Because these are iterators, nothing runs until the caller
 * first advances the returned enumerator, and the target is filled one field per step.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;

public partial class ServerResponseParseHelper {
	/// <summary>
	/// Calling this only builds the enumerator; no parsing happens until MoveNext is first called.
	/// The first MoveNext runs the base step and the second parses invite_list, so a third MoveNext
	/// returns false. The target is mutated in place, so code that reads it before the enumerator
	/// finishes sees only the fields parsed so far.
	/// </summary>
	public static IEnumerator ParseClass_GuildRequestInviteListResponse(Dictionary<string, object> dictionary, GuildRequestInviteListResponse target) {
		// Created per call, so messages gathered while parsing one response never mix with another
		// call's; within this call every helper gets the same instance by ref and may append to it
		// or replace it.
		var Error = new StringBuilder();

		// Runs first so the shared base fields are populated before any type-specific field, and
		// it counts as the first enumerator step.
		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		// Each yield return null marks a step boundary: the caller regains control here and
		// decides when the next field is parsed.
		yield return null;

		// Taking a ref to target.invite_list requires target to be non-null; with a null target a
		// NullReferenceException is thrown here at the latest, and it surfaces from MoveNext
		// rather than from the original call. The ref also requires invite_list to be a field,
		// since a property cannot be passed by ref.
		ParseStructArray_SSvGuildInviteData(dictionary, "invite_list", ref target.invite_list, ref Error);
		yield return null;
	}

	/// <summary>
	/// Same two-step shape and same invite_list key as the invite-list method above, targeting a
	/// different response type.
	/// </summary>
	public static IEnumerator ParseClass_GuildRequestInvitedListResponse(Dictionary<string, object> dictionary, GuildRequestInvitedListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The key string is matched separately from the field name, so renaming the field in code
		// does not change which dictionary entry is read.
		ParseStructArray_SSvGuildInviteData(dictionary, "invite_list", ref target.invite_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildRequestJoinApplyListResponse(Dictionary<string, object> dictionary, GuildRequestJoinApplyListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The list here is read from apply_list with the join-apply element helper, not the invite
		// helper used by the two methods above.
		ParseStructArray_SSvGuildJoinApplyData(dictionary, "apply_list", ref target.apply_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildSearchResponse(Dictionary<string, object> dictionary, GuildSearchResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// A search result is one array step: first MoveNext fills base fields, second fills
		// guild_list.
		ParseStructArray_SSvGuildData(dictionary, "guild_list", ref target.guild_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildSetLeaderResponse(Dictionary<string, object> dictionary, GuildSetLeaderResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// is_success is read as an int, not a bool, so callers compare it numerically.
		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildUpdateResponse(Dictionary<string, object> dictionary, GuildUpdateResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// A single nested object rather than an array, parsed by the struct helper into
		// target.guild_data.
		ParseStruct_SSvGuildData(dictionary, "guild_data", ref target.guild_data, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_GuildUserDataResponse(Dictionary<string, object> dictionary, GuildUserDataResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The dictionary key is data while the helper type is guild user data; the same struct
		// helper is reused for the guild key in the home response below.
		ParseStruct_SSvGuildUserData(dictionary, "data", ref target.data, ref Error);
		yield return null;
	}

	/// <summary>
	/// Three steps: base fields, then get_num, then guild_coin, so the enumerator yields three
	/// times before finishing.
	/// </summary>
	public static IEnumerator ParseClass_GuildYellResponse(Dictionary<string, object> dictionary, GuildYellResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "get_num", ref target.get_num, ref Error);
		yield return null;

		// guild_coin is parsed with the generic item-data struct helper, the same one whose array
		// form fills the item list response.
		ParseStruct_SSvItemData(dictionary, "guild_coin", ref target.guild_coin, ref Error);
		yield return null;
	}

	/// <summary>
	/// Field sequence and keys are identical to the single-yell method above; only the target type
	/// differs.
	/// </summary>
	public static IEnumerator ParseClass_GuildYellAllResponse(Dictionary<string, object> dictionary, GuildYellAllResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "get_num", ref target.get_num, ref Error);
		yield return null;

		ParseStruct_SSvItemData(dictionary, "guild_coin", ref target.guild_coin, ref Error);
		yield return null;
	}

	/// <summary>
	/// The longest sequence in this group: seven steps, so the enumerator yields seven times and
	/// the eighth MoveNext returns false. Fields are filled in the order written, so a caller
	/// inspecting the target after three steps would have badge data, state and guild but not
	/// server_time.
	/// </summary>
	public static IEnumerator ParseClass_HomeResponse(Dictionary<string, object> dictionary, HomeResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The same badge struct helper and key are used by the badge-only response below, so both
		// fill home_badge_data identically.
		ParseStruct_SSvHomeBadge(dictionary, "home_badge_data", ref target.home_badge_data, ref Error);
		yield return null;

		ParseStruct_SSvPlayerState(dictionary, "state", ref target.state, ref Error);
		yield return null;

		ParseStruct_SSvGuildUserData(dictionary, "guild", ref target.guild, ref Error);
		yield return null;

		// server_time goes through the long helper while server_speed just below goes through the
		// int helper; the helper chosen must match the declared field type for the ref to compile.
		ParseLong(dictionary, "server_time", ref target.server_time, ref Error);
		yield return null;

		ParseInt(dictionary, "server_speed", ref target.server_speed, ref Error);
		yield return null;

		// The last step; once it returns, the target holds every field this method reads.
		ParseStructArray_SSvShopType(dictionary, "shop_menu", ref target.shop_menu, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_HomeBadgeResponse(Dictionary<string, object> dictionary, HomeBadgeResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseStruct_SSvHomeBadge(dictionary, "home_badge_data", ref target.home_badge_data, ref Error);
		yield return null;
	}

	/// <summary>
	/// Four fields after the base step, five steps in all; the key prise is read exactly as spelled
	/// and must stay equal to the key the server sends.
	/// </summary>
	public static IEnumerator ParseClass_IapCompleteIapPurchaseAppleResponse(Dictionary<string, object> dictionary, IapCompleteIapPurchaseAppleResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseString(dictionary, "name", ref target.name, ref Error);
		yield return null;

		ParseInt(dictionary, "prise", ref target.prise, ref Error);
		yield return null;

		ParseInt(dictionary, "cp", ref target.cp, ref Error);
		yield return null;

		ParseInt(dictionary, "cp_destination", ref target.cp_destination, ref Error);
		yield return null;
	}

	/// <summary>
	/// Same keys, order and helper types as the Apple completion method above, targeting the Google
	/// response type.
	/// </summary>
	public static IEnumerator ParseClass_IapCompleteIapPurchaseGoogleResponse(Dictionary<string, object> dictionary, IapCompleteIapPurchaseGoogleResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseString(dictionary, "name", ref target.name, ref Error);
		yield return null;

		ParseInt(dictionary, "prise", ref target.prise, ref Error);
		yield return null;

		ParseInt(dictionary, "cp", ref target.cp, ref Error);
		yield return null;

		ParseInt(dictionary, "cp_destination", ref target.cp_destination, ref Error);
		yield return null;
	}

	/// <summary>
	/// item_id and uniq_id are both strings here, read with the same keys the purchase-start
	/// methods use below.
	/// </summary>
	public static IEnumerator ParseClass_IapConfirmIapUnderAgeResponse(Dictionary<string, object> dictionary, IapConfirmIapUnderAgeResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseString(dictionary, "item_id", ref target.item_id, ref Error);
		yield return null;

		ParseString(dictionary, "uniq_id", ref target.uniq_id, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_IapCpBuyCheckResponse(Dictionary<string, object> dictionary, IapCpBuyCheckResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// is_cp_buy is read as an int and message as a string, two steps after the base step.
		ParseInt(dictionary, "is_cp_buy", ref target.is_cp_buy, ref Error);
		yield return null;

		ParseString(dictionary, "message", ref target.message, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_IapCpProductListResponse(Dictionary<string, object> dictionary, IapCpProductListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// One array step filling product_list with the product element helper.
		ParseStructArray_SSvCpProduct(dictionary, "product_list", ref target.product_list, ref Error);
		yield return null;
	}

	/// <summary>
	/// need_parental_confirm is parsed before item_id and uniq_id, so after the second step a
	/// caller can already read that flag while the two id strings still hold their earlier values.
	/// </summary>
	public static IEnumerator ParseClass_IapStartIapPurchaseAppleResponse(Dictionary<string, object> dictionary, IapStartIapPurchaseAppleResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "need_parental_confirm", ref target.need_parental_confirm, ref Error);
		yield return null;

		ParseString(dictionary, "item_id", ref target.item_id, ref Error);
		yield return null;

		ParseString(dictionary, "uniq_id", ref target.uniq_id, ref Error);
		yield return null;
	}

	/// <summary>
	/// Same three keys in the same order as the Apple start method above.
	/// </summary>
	public static IEnumerator ParseClass_IapStartIapPurchaseGoogleResponse(Dictionary<string, object> dictionary, IapStartIapPurchaseGoogleResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "need_parental_confirm", ref target.need_parental_confirm, ref Error);
		yield return null;

		ParseString(dictionary, "item_id", ref target.item_id, ref Error);
		yield return null;

		ParseString(dictionary, "uniq_id", ref target.uniq_id, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_IapUserAgeChangeExecResponse(Dictionary<string, object> dictionary, IapUserAgeChangeExecResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// A single int, limit, after the base step.
		ParseInt(dictionary, "limit", ref target.limit, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_IineResponse(Dictionary<string, object> dictionary, IineResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// num is an int and name a string; two steps after the base step.
		ParseInt(dictionary, "num", ref target.num, ref Error);
		yield return null;

		ParseString(dictionary, "name", ref target.name, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_BaseInfoResponse(Dictionary<string, object> dictionary, BaseInfoResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// One array step into info_list using the base-info element helper.
		ParseStructArray_SSvBaseInfo(dictionary, "info_list", ref target.info_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_ItemListResponse(Dictionary<string, object> dictionary, ItemListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The key is list, filled through the array form of the item-data helper.
		ParseStructArray_SSvItemData(dictionary, "list", ref target.list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_ItemSellResponse(Dictionary<string, object> dictionary, ItemSellResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Only money is read beyond the base fields.
		ParseInt(dictionary, "money", ref target.money, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineChatAddMemberResponse(Dictionary<string, object> dictionary, LineChatAddMemberResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// is_success and state are both ints; the same pair of keys is read by the member-message
		// method below.
		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;

		ParseInt(dictionary, "state", ref target.state, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineConfirmLineAccountResponse(Dictionary<string, object> dictionary, LineConfirmLineAccountResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Two string ids and then res_state as an int, three steps after the base step.
		ParseString(dictionary, "account_id", ref target.account_id, ref Error);
		yield return null;

		ParseString(dictionary, "line_account_id", ref target.line_account_id, ref Error);
		yield return null;

		ParseInt(dictionary, "res_state", ref target.res_state, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineFriendSearchResponse(Dictionary<string, object> dictionary, LineFriendSearchResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// friend_list uses the same element helper and key here, in the friend list method and in
		// the friend update method.
		ParseStructArray_SSvLineFriendData(dictionary, "friend_list", ref target.friend_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineInvitationRewardListResponse(Dictionary<string, object> dictionary, LineInvitationRewardListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// A mix of three helper kinds: an int count, a struct array and a plain string array, each
		// as its own step.
		ParseInt(dictionary, "current_invitation_num", ref target.current_invitation_num, ref Error);
		yield return null;

		ParseStructArray_SSvLineReward(dictionary, "reward_list", ref target.reward_list, ref Error);
		yield return null;

		// invited_list is filled by the string array helper, so its entries are strings rather
		// than structs.
		ParseStringArray(dictionary, "invited_list", ref target.invited_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineAccountTransferResponse(Dictionary<string, object> dictionary, LineLineAccountTransferResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Only account_id beyond the base fields; the same key and helper appear in the two
		// account registration methods below.
		ParseString(dictionary, "account_id", ref target.account_id, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineChatAddMemberMesResponse(Dictionary<string, object> dictionary, LineLineChatAddMemberMesResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;

		ParseInt(dictionary, "state", ref target.state, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineComebackResponse(Dictionary<string, object> dictionary, LineLineComebackResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Three int flags read in order: is_success, is_already, state.
		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;

		ParseInt(dictionary, "is_already", ref target.is_already, ref Error);
		yield return null;

		ParseInt(dictionary, "state", ref target.state, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineFriendListResponse(Dictionary<string, object> dictionary, LineLineFriendListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseStructArray_SSvLineFriendData(dictionary, "friend_list", ref target.friend_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineFriendRefreshResponse(Dictionary<string, object> dictionary, LineLineFriendRefreshResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// A single int flag after the base step.
		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineFriendUpdateResponse(Dictionary<string, object> dictionary, LineLineFriendUpdateResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseStructArray_SSvLineFriendData(dictionary, "friend_list", ref target.friend_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineGoobJobResponse(Dictionary<string, object> dictionary, LineLineGoobJobResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// item and num are ints, then reward_data_list is filled by the reward element helper as
		// the last of four steps.
		ParseInt(dictionary, "item", ref target.item, ref Error);
		yield return null;

		ParseInt(dictionary, "num", ref target.num, ref Error);
		yield return null;

		ParseStructArray_SSvRewardData(dictionary, "reward_data_list", ref target.reward_data_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LineLineInviteResponse(Dictionary<string, object> dictionary, LineLineInviteResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Four int keys read one per step, five steps including the base step.
		ParseInt(dictionary, "is_success", ref target.is_success, ref Error);
		yield return null;

		ParseInt(dictionary, "invitation_number", ref target.invitation_number, ref Error);
		yield return null;

		ParseInt(dictionary, "is_reward", ref target.is_reward, ref Error);
		yield return null;

		ParseInt(dictionary, "is_already", ref target.is_already, ref Error);
		yield return null;
	}

	/// <summary>
	/// Only the base step runs, so the enumerator yields once and the second MoveNext returns
	/// false; the same one-step shape recurs in several methods below.
	/// </summary>
	public static IEnumerator ParseClass_LineRegistLineAccountResponse(Dictionary<string, object> dictionary, LineRegistLineAccountResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_CloseLoginResponse(Dictionary<string, object> dictionary, CloseLoginResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// uid and key go through the int helper, name and tran through the string helper; five
		// field steps plus the base step.
		ParseInt(dictionary, "uid", ref target.uid, ref Error);
		yield return null;

		ParseString(dictionary, "name", ref target.name, ref Error);
		yield return null;

		ParseString(dictionary, "tran", ref target.tran, ref Error);
		yield return null;

		ParseInt(dictionary, "cp_b", ref target.cp_b, ref Error);
		yield return null;

		ParseInt(dictionary, "key", ref target.key, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_CommonRegistAccountResponse(Dictionary<string, object> dictionary, CommonRegistAccountResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseString(dictionary, "account_id", ref target.account_id, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LoginResponse(Dictionary<string, object> dictionary, LoginResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Mixes four helper kinds across four steps: a login struct, a long, a signed byte and a
		// string.
		ParseStruct_SSvLogin(dictionary, "login", ref target.login, ref Error);
		yield return null;

		ParseLong(dictionary, "reboot_tm", ref target.reboot_tm, ref Error);
		yield return null;

		// is_login_bonus is read with the sbyte helper, so the target field must be declared sbyte
		// for this ref to compile.
		ParseSbyte(dictionary, "is_login_bonus", ref target.is_login_bonus, ref Error);
		yield return null;

		// savedata is read as a plain string; any further decoding of it is left to the caller.
		ParseString(dictionary, "savedata", ref target.savedata, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LoginBonusResponse(Dictionary<string, object> dictionary, LoginBonusResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The same struct helper and key are used by the bonus view method below.
		ParseStruct_SSvLoginBonus(dictionary, "login_bonus_data", ref target.login_bonus_data, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LoginBonusSPResponse(Dictionary<string, object> dictionary, LoginBonusSPResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// An array of special login bonus entries filled in one step.
		ParseStructArray_SSvLoginBonusSp(dictionary, "login_bonus_sp_list", ref target.login_bonus_sp_list, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_LoginBonusViewResponse(Dictionary<string, object> dictionary, LoginBonusViewResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseStruct_SSvLoginBonus(dictionary, "login_bonus_data", ref target.login_bonus_data, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_RegistAccountResponse(Dictionary<string, object> dictionary, RegistAccountResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseString(dictionary, "account_id", ref target.account_id, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingCreateRoomResponse(Dictionary<string, object> dictionary, MatchingCreateRoomResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// One struct step into target.room.
		ParseStruct_SSvMatchingRoom(dictionary, "room", ref target.room, ref Error);
		yield return null;
	}

	/// <summary>
	/// No fields beyond the base step; one yield, then the enumerator ends.
	/// </summary>
	public static IEnumerator ParseClass_MatchingDeleteCurrentStatusResponse(Dictionary<string, object> dictionary, MatchingDeleteCurrentStatusResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingFindCurrentStatusResponse(Dictionary<string, object> dictionary, MatchingFindCurrentStatusResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// Thirteen field steps follow the base step, fourteen yields in total, mixing string, int,
		// long and struct helpers; moving a call changes which fields are ready after a given
		// number of steps.
		ParseString(dictionary, "actor_name", ref target.actor_name, ref Error);
		yield return null;

		ParseInt(dictionary, "weapon_id", ref target.weapon_id, ref Error);
		yield return null;

		ParseInt(dictionary, "user_id", ref target.user_id, ref Error);
		yield return null;

		ParseString(dictionary, "quest_name", ref target.quest_name, ref Error);
		yield return null;

		// room_id and chat_room_id go through the long helper while the other ids here use the int
		// helper.
		ParseLong(dictionary, "room_id", ref target.room_id, ref Error);
		yield return null;

		ParseInt(dictionary, "dungeon_id", ref target.dungeon_id, ref Error);
		yield return null;

		ParseInt(dictionary, "reload_time", ref target.reload_time, ref Error);
		yield return null;

		ParseInt(dictionary, "is_open", ref target.is_open, ref Error);
		yield return null;

		ParseInt(dictionary, "tower_lv", ref target.tower_lv, ref Error);
		yield return null;

		ParseInt(dictionary, "stp", ref target.stp, ref Error);
		yield return null;

		ParseLong(dictionary, "chat_room_id", ref target.chat_room_id, ref Error);
		yield return null;

		ParseString(dictionary, "chat_room_name", ref target.chat_room_name, ref Error);
		yield return null;

		// bonus is the final step and the only nested struct in this method.
		ParseStruct_SSvQuestBonus(dictionary, "bonus", ref target.bonus, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingFindRoomResponse(Dictionary<string, object> dictionary, MatchingFindRoomResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// room_ids is filled by the long array helper, one step.
		ParseLongArray(dictionary, "room_ids", ref target.room_ids, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingKeepAliveResponse(Dictionary<string, object> dictionary, MatchingKeepAliveResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The interval key and int helper are shared by keep-alive, update-current-status and
		// update-room.
		ParseInt(dictionary, "interval", ref target.interval, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingRoomStatusResponse(Dictionary<string, object> dictionary, MatchingRoomStatusResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// One struct step into room_status.
		ParseStruct_SSvMatchingRoomStatus(dictionary, "room_status", ref target.room_status, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingUpdateCurrentStatusResponse(Dictionary<string, object> dictionary, MatchingUpdateCurrentStatusResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "interval", ref target.interval, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MatchingUpdateRoomResponse(Dictionary<string, object> dictionary, MatchingUpdateRoomResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		ParseInt(dictionary, "interval", ref target.interval, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_PhotonErrorLogResponse(Dictionary<string, object> dictionary, PhotonErrorLogResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MeetingFreeChatResponse(Dictionary<string, object> dictionary, MeetingFreeChatResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MissionClientStatusWriteResponse(Dictionary<string, object> dictionary, MissionClientStatusWriteResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MissionCompleteResponse(Dictionary<string, object> dictionary, MissionCompleteResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The key dat feeds a struct helper and target.dat in one step after the base step.
		ParseStruct_SSvPlayerDataAcceptMissionResponse(dictionary, "dat", ref target.dat, ref Error);
		yield return null;
	}

	public static IEnumerator ParseClass_MissionListResponse(Dictionary<string, object> dictionary, MissionListResponse target) {
		var Error = new StringBuilder();

		ParseClass_ServerWebResponse(dictionary, target, ref Error);
		yield return null;

		// The last method in the class; it fills list using the mission element array helper in a
		// single step after the base step.
		ParseStructArray_SSvPlayerDataMission(dictionary, "list", ref target.list, ref Error);
		yield return null;
	}
}
