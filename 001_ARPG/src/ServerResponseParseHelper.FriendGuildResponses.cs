/*
 * Fills already-built response objects from a decoded key/value dictionary, one field per step,
 * for friend, user detail, event ranking, gacha and guild server replies. Each method is an
 * iterator. It first runs the shared ParseClass_ServerWebResponse step on the target. It then
 * passes each key string and a ref to the matching target field to a typed helper (ParseInt,
 * ParseLong, ParseString, ParseIntArray, or a ParseStruct_/ParseStructArray_ helper per record
 * type), yielding null after every step. Nothing runs until the caller first advances the
 * enumerator, and fields past the last step reached stay untouched, so the enumerator must be
 * driven to the end, for example as a Unity coroutine. Each call makes its own StringBuilder and
 * passes it by ref to every helper of that call only.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	/// <summary>
	/// Parses the shared response fields, then the "user_data" record. The steps and key are the
	/// same as ParseClass_EventRankingUserDataResponse below; only the target type differs.
	/// </summary>
	public static IEnumerator ParseClass_CloseEventRankingUserDataResponse( Dictionary<string, object> dictionary, CloseEventRankingUserDataResponse target )
	{
		// The builder exists only for this call. Each helper gets it by ref, so a helper may
		// append to it or replace it, and no other parse call shares it.
		StringBuilder sb = new StringBuilder();
		
		// Runs on the first MoveNext, not when the method is called, because an iterator's body is
		// deferred. The base response fields are therefore filled before any field specific to
		// this response.
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		// Each yield ends one step: MoveNext returns true here, and the caller decides when the
		// next field is parsed. Between steps the target is only partly filled, so code reading it
		// should wait until MoveNext returns false.
		yield return null;
		
		// Passing target.user_data by ref requires user_data to be a field, not a property, of
		// exactly the helper's parameter type. The helper writes its result straight into the
		// target.
		ParseStruct_SSvRankUserData( dictionary, "user_data", ref target.user_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Follows the same two-step pattern, with the "event_data" key read into a single record
	/// field.
	/// </summary>
	public static IEnumerator ParseClass_EventRankingDataResponse( Dictionary<string, object> dictionary, EventRankingDataResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvEventData( dictionary, "event_data", ref target.event_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads "rank_list" through the array form of the record helpers. For the ref to compile, the
	/// field must be declared with exactly that helper's array type.
	/// </summary>
	public static IEnumerator ParseClass_EventRankingListResponse( Dictionary<string, object> dictionary, EventRankingListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvRankData( dictionary, "rank_list", ref target.rank_list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Follows the same pattern as the ranking list: the base step, then one struct-array step
	/// under "reward_data".
	/// </summary>
	public static IEnumerator ParseClass_EventRankingRewardDataResponse( Dictionary<string, object> dictionary, EventRankingRewardDataResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvRankRewardData( dictionary, "reward_data", ref target.reward_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps as ParseClass_CloseEventRankingUserDataResponse above, applied to
	/// EventRankingUserDataResponse.
	/// </summary>
	public static IEnumerator ParseClass_EventRankingUserDataResponse( Dictionary<string, object> dictionary, EventRankingUserDataResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvRankUserData( dictionary, "user_data", ref target.user_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// The key is the short literal "dat". The string must match the server's key as the passed
	/// dictionary compares keys, or the field is not matched.
	/// </summary>
	public static IEnumerator ParseClass_ExtendLimitResponse( Dictionary<string, object> dictionary, ExtendLimitResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		// A single record under "dat" is the only field after the base step.
		ParseStruct_SSvExtendLimit( dictionary, "dat", ref target.dat, ref sb );
		yield return null;
	}
	/// <summary>
	/// This is the longest parse here: the base step plus 27 fields, so 28 yields. A caller looping
	/// MoveNext sees true 28 times and false on the 29th call; run as a Unity coroutine, it spreads
	/// over about that many frames. The steps match ParseClass_UserDetailResponse except that
	/// lastLoginTime is absent.
	/// </summary>
	public static IEnumerator ParseClass_CloseUserDetailResponse( Dictionary<string, object> dictionary, CloseUserDetailResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		// Ints, longs and strings use separate helpers because a ref argument must match the
		// field's type exactly. Changing a field's type means changing the helper called for it
		// here.
		ParseInt( dictionary, "id", ref target.id, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorId", ref target.actorId, ref sb );
		yield return null;
		
		ParseInt( dictionary, "level", ref target.level, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorScore", ref target.actorScore, ref sb );
		yield return null;
		
		// Free text goes through ParseString; here it sits between the numeric id, level and score
		// steps and the searchId step.
		ParseString( dictionary, "message", ref target.message, ref sb );
		yield return null;
		
		ParseInt( dictionary, "searchId", ref target.searchId, ref sb );
		yield return null;
		
		ParseString( dictionary, "actorName", ref target.actorName, ref sb );
		yield return null;
		
		// The first of five equipment records parsed with ParseStruct_SSvCardData. armor_body,
		// armor_head, necklace, ring and orb follow later, each under its own key.
		ParseStruct_SSvCardData( dictionary, "weapon", ref target.weapon, ref sb );
		yield return null;
		
		// Seven ints follow in a row, from baseHp through actorStat, each written to the target
		// field of the same name.
		ParseInt( dictionary, "baseHp", ref target.baseHp, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorCost", ref target.actorCost, ref sb );
		yield return null;
		
		ParseInt( dictionary, "costMax", ref target.costMax, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorPhysicAtk", ref target.actorPhysicAtk, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorMagicAtk", ref target.actorMagicAtk, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorPhysicDef", ref target.actorPhysicDef, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorMagicDef", ref target.actorMagicDef, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorStat", ref target.actorStat, ref sb );
		yield return null;
		
		// The remaining equipment slots use the same card helper as weapon. Only the key and the
		// target field differ.
		ParseStruct_SSvCardData( dictionary, "armor_body", ref target.armor_body, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "armor_head", ref target.armor_head, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "necklace", ref target.necklace, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "ring", ref target.ring, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "orb", ref target.orb, ref sb );
		yield return null;
		
		// The four pickup keys come together: category and id as ints, data and mes as strings.
		ParseInt( dictionary, "pickup_category", ref target.pickup_category, ref sb );
		yield return null;
		
		ParseInt( dictionary, "pickup_id", ref target.pickup_id, ref sb );
		yield return null;
		
		ParseString( dictionary, "pickup_data", ref target.pickup_data, ref sb );
		yield return null;
		
		ParseString( dictionary, "pickup_mes", ref target.pickup_mes, ref sb );
		yield return null;
		
		// guild_id is read with ParseLong, so its target field is a 64-bit long, unlike the int id
		// parsed above.
		ParseLong( dictionary, "guild_id", ref target.guild_id, ref sb );
		yield return null;
		
		// This is the last step. After its yield, one more MoveNext ends the iterator and returns
		// false.
		ParseString( dictionary, "guild_name", ref target.guild_name, ref sb );
		yield return null;
	}
	/// <summary>
	/// After the base step, "datas" is read as a plain int array. FriendDeny, FriendOfferRemove and
	/// FriendRemove below use the same key and helper.
	/// </summary>
	public static IEnumerator ParseClass_FriendAcceptResponse( Dictionary<string, object> dictionary, FriendAcceptResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseIntArray( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Its steps are the same as ParseClass_FriendAcceptResponse, on FriendDenyResponse.
	/// </summary>
	public static IEnumerator ParseClass_FriendDenyResponse( Dictionary<string, object> dictionary, FriendDenyResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseIntArray( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// The key is also "datas", but here it is parsed as an array of friend records. The helper
	/// follows the target field's type, not the key name.
	/// </summary>
	public static IEnumerator ParseClass_FriendListResponse( Dictionary<string, object> dictionary, FriendListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvFriendData( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// The int array comes from the key "rets", not "datas".
	/// </summary>
	public static IEnumerator ParseClass_FriendOfferResponse( Dictionary<string, object> dictionary, FriendOfferResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseIntArray( dictionary, "rets", ref target.rets, ref sb );
		yield return null;
	}
	/// <summary>
	/// Uses the same key and friend record helper as ParseClass_FriendListResponse.
	/// </summary>
	public static IEnumerator ParseClass_FriendOfferListResponse( Dictionary<string, object> dictionary, FriendOfferListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvFriendData( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads "datas" as an int array, like the accept and deny parsers.
	/// </summary>
	public static IEnumerator ParseClass_FriendOfferRemoveResponse( Dictionary<string, object> dictionary, FriendOfferRemoveResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseIntArray( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// FriendOffereResponse, a different type from FriendOfferResponse above, reads a single int
	/// under "results", not an array.
	/// </summary>
	public static IEnumerator ParseClass_FriendOffereResponse( Dictionary<string, object> dictionary, FriendOffereResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "results", ref target.results, ref sb );
		yield return null;
	}
	/// <summary>
	/// Uses the same friend record array step as the list and search parsers.
	/// </summary>
	public static IEnumerator ParseClass_FriendOfferedResponse( Dictionary<string, object> dictionary, FriendOfferedResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvFriendData( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads "datas" as an int array after the base step.
	/// </summary>
	public static IEnumerator ParseClass_FriendRemoveResponse( Dictionary<string, object> dictionary, FriendRemoveResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseIntArray( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads "datas" as an array of friend records, the same as ParseClass_FriendListResponse.
	/// </summary>
	public static IEnumerator ParseClass_FriendSearchResponse( Dictionary<string, object> dictionary, FriendSearchResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvFriendData( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Uses the friend record array helper, but under the key "friend_list" instead of "datas".
	/// </summary>
	public static IEnumerator ParseClass_HelperBuddiesListResponse( Dictionary<string, object> dictionary, HelperBuddiesListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvFriendData( dictionary, "friend_list", ref target.friend_list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads one "player_ghost" record after the base step. ParseClass_PlayerGhostResponse below
	/// has identical steps.
	/// </summary>
	public static IEnumerator ParseClass_HelperListResponse( Dictionary<string, object> dictionary, HelperListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvPlayerGhost( dictionary, "player_ghost", ref target.player_ghost, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps as ParseClass_HelperListResponse, on PlayerGhostResponse.
	/// </summary>
	public static IEnumerator ParseClass_PlayerGhostResponse( Dictionary<string, object> dictionary, PlayerGhostResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvPlayerGhost( dictionary, "player_ghost", ref target.player_ghost, ref sb );
		yield return null;
	}
	/// <summary>
	/// The steps match ParseClass_CloseUserDetailResponse with lastLoginTime added after searchId:
	/// 28 fields plus the base step gives 29 yields, and finishing takes 30 MoveNext calls.
	/// </summary>
	public static IEnumerator ParseClass_UserDetailResponse( Dictionary<string, object> dictionary, UserDetailResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "id", ref target.id, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorId", ref target.actorId, ref sb );
		yield return null;
		
		ParseInt( dictionary, "level", ref target.level, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorScore", ref target.actorScore, ref sb );
		yield return null;
		
		ParseString( dictionary, "message", ref target.message, ref sb );
		yield return null;
		
		ParseInt( dictionary, "searchId", ref target.searchId, ref sb );
		yield return null;
		
		// lastLoginTime is read as a long. It is the only step not found in
		// ParseClass_CloseUserDetailResponse.
		ParseLong( dictionary, "lastLoginTime", ref target.lastLoginTime, ref sb );
		yield return null;
		
		ParseString( dictionary, "actorName", ref target.actorName, ref sb );
		yield return null;
		
		// The weapon record uses the same card helper and the same position in the sequence as in
		// the close variant.
		ParseStruct_SSvCardData( dictionary, "weapon", ref target.weapon, ref sb );
		yield return null;
		
		ParseInt( dictionary, "baseHp", ref target.baseHp, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorCost", ref target.actorCost, ref sb );
		yield return null;
		
		ParseInt( dictionary, "costMax", ref target.costMax, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorPhysicAtk", ref target.actorPhysicAtk, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorMagicAtk", ref target.actorMagicAtk, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorPhysicDef", ref target.actorPhysicDef, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorMagicDef", ref target.actorMagicDef, ref sb );
		yield return null;
		
		ParseInt( dictionary, "actorStat", ref target.actorStat, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "armor_body", ref target.armor_body, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "armor_head", ref target.armor_head, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "necklace", ref target.necklace, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "ring", ref target.ring, ref sb );
		yield return null;
		
		ParseStruct_SSvCardData( dictionary, "orb", ref target.orb, ref sb );
		yield return null;
		
		ParseInt( dictionary, "pickup_category", ref target.pickup_category, ref sb );
		yield return null;
		
		ParseInt( dictionary, "pickup_id", ref target.pickup_id, ref sb );
		yield return null;
		
		ParseString( dictionary, "pickup_data", ref target.pickup_data, ref sb );
		yield return null;
		
		ParseString( dictionary, "pickup_mes", ref target.pickup_mes, ref sb );
		yield return null;
		
		// guild_id is again read as a long, and guild_name is the final step, as in the close
		// variant.
		ParseLong( dictionary, "guild_id", ref target.guild_id, ref sb );
		yield return null;
		
		ParseString( dictionary, "guild_name", ref target.guild_name, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads an array of gacha banner records under "gacha_list".
	/// </summary>
	public static IEnumerator ParseClass_GachaBannerResponse( Dictionary<string, object> dictionary, GachaBannerResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGachaBanner( dictionary, "gacha_list", ref target.gacha_list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads an array of gacha effect records under "gacha_effect".
	/// </summary>
	public static IEnumerator ParseClass_GachaExecResponse( Dictionary<string, object> dictionary, GachaExecResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGachaEffect( dictionary, "gacha_effect", ref target.gacha_effect, ref sb );
		yield return null;
	}
	/// <summary>
	/// "line_up" is parsed into SSvBaseInfo records, a different record type from the banner and
	/// effect arrays.
	/// </summary>
	public static IEnumerator ParseClass_GachaLineUpResponse( Dictionary<string, object> dictionary, GachaLineUpResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvBaseInfo( dictionary, "line_up", ref target.line_up, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads a single guild user record under "data".
	/// </summary>
	public static IEnumerator ParseClass_GuildAddMemberResponse( Dictionary<string, object> dictionary, GuildAddMemberResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildUserData( dictionary, "data", ref target.data, ref sb );
		yield return null;
	}
	/// <summary>
	/// GuildData, GuildDataUpdate and GuildDataUpdateAction all read the "data" key with the same
	/// guild record helper. Only the target type differs.
	/// </summary>
	public static IEnumerator ParseClass_GuildDataResponse( Dictionary<string, object> dictionary, GuildDataResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "data", ref target.data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps as ParseClass_GuildDataResponse.
	/// </summary>
	public static IEnumerator ParseClass_GuildDataUpdateResponse( Dictionary<string, object> dictionary, GuildDataUpdateResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "data", ref target.data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps as ParseClass_GuildDataResponse.
	/// </summary>
	public static IEnumerator ParseClass_GuildDataUpdateActionResponse( Dictionary<string, object> dictionary, GuildDataUpdateActionResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "data", ref target.data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Like the other delete, exit and join parsers here, it reads only an "is_success" int after
	/// the base step. The value is stored as an int, not a bool.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteAllInviteResponse( Dictionary<string, object> dictionary, GuildDeleteAllInviteResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// The type name is used as written. The body reads only "is_success".
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteAllReciveApplyResponse( Dictionary<string, object> dictionary, GuildDeleteAllReciveApplyResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteAllReciveInviteResponse( Dictionary<string, object> dictionary, GuildDeleteAllReciveInviteResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteAllRequestApplyResponse( Dictionary<string, object> dictionary, GuildDeleteAllRequestApplyResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteInviteResponse( Dictionary<string, object> dictionary, GuildDeleteInviteResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteJoinApplyResponse( Dictionary<string, object> dictionary, GuildDeleteJoinApplyResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildDeleteReciveInviteResponse( Dictionary<string, object> dictionary, GuildDeleteReciveInviteResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads the "next" int before the "data" drop record. The step order is the order in which
	/// fields become visible to anyone reading the partly filled target.
	/// </summary>
	public static IEnumerator ParseClass_GuildDropResponse( Dictionary<string, object> dictionary, GuildDropResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "next", ref target.next, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildDropData( dictionary, "data", ref target.data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads an array of guild quest achieve records under "datas".
	/// </summary>
	public static IEnumerator ParseClass_GuildDungeonAchieveResponse( Dictionary<string, object> dictionary, GuildDungeonAchieveResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildQuestAchieve( dictionary, "datas", ref target.datas, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int, like the delete parsers.
	/// </summary>
	public static IEnumerator ParseClass_GuildExitResponse( Dictionary<string, object> dictionary, GuildExitResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Runs the base step plus seven fields, so eight yields. The guild record and two record
	/// arrays come first, then four int counters.
	/// </summary>
	public static IEnumerator ParseClass_GuildHomeResponse( Dictionary<string, object> dictionary, GuildHomeResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "guild_data", ref target.guild_data, ref sb );
		yield return null;
		
		// Two array steps follow: member records under "member_list", then boss records under
		// "boss_data".
		ParseStructArray_SSvGuildMemberData( dictionary, "member_list", ref target.member_list, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildBossData( dictionary, "boss_data", ref target.boss_data, ref sb );
		yield return null;
		
		// invite_num, apply_num, reward_num and mission_num are the last four steps, each read as
		// an int.
		ParseInt( dictionary, "invite_num", ref target.invite_num, ref sb );
		yield return null;
		
		ParseInt( dictionary, "apply_num", ref target.apply_num, ref sb );
		yield return null;
		
		ParseInt( dictionary, "reward_num", ref target.reward_num, ref sb );
		yield return null;
		
		ParseInt( dictionary, "mission_num", ref target.mission_num, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads the "guild_data" record, then the "user_data" record. ParseClass_GuildMakeResponse
	/// below has the same steps.
	/// </summary>
	public static IEnumerator ParseClass_GuildHomeActionResponse( Dictionary<string, object> dictionary, GuildHomeActionResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "guild_data", ref target.guild_data, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildUserData( dictionary, "user_data", ref target.user_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildInviteJoinResponse( Dictionary<string, object> dictionary, GuildInviteJoinResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads invite_id as a long before the "is_success" int.
	/// </summary>
	public static IEnumerator ParseClass_GuildInviteRequestResponse( Dictionary<string, object> dictionary, GuildInviteRequestResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseLong( dictionary, "invite_id", ref target.invite_id, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads only "is_success" as an int.
	/// </summary>
	public static IEnumerator ParseClass_GuildJoinResponse( Dictionary<string, object> dictionary, GuildJoinResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_success", ref target.is_success, ref sb );
		yield return null;
	}
	/// <summary>
	/// Instead of "is_success", it reads a single "is_direct" int.
	/// </summary>
	public static IEnumerator ParseClass_GuildJoinApplyResponse( Dictionary<string, object> dictionary, GuildJoinApplyResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseInt( dictionary, "is_direct", ref target.is_direct, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps and keys as ParseClass_GuildHomeActionResponse.
	/// </summary>
	public static IEnumerator ParseClass_GuildMakeResponse( Dictionary<string, object> dictionary, GuildMakeResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildData( dictionary, "guild_data", ref target.guild_data, ref sb );
		yield return null;
		
		ParseStruct_SSvGuildUserData( dictionary, "user_data", ref target.user_data, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads guild member records under the short key "list". The own-member parser below uses the
	/// same key and helper.
	/// </summary>
	public static IEnumerator ParseClass_GuildMemberListResponse( Dictionary<string, object> dictionary, GuildMemberListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildMemberData( dictionary, "list", ref target.list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads mission achieve records under "list".
	/// </summary>
	public static IEnumerator ParseClass_GuildMissionAchieveListResponse( Dictionary<string, object> dictionary, GuildMissionAchieveListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildMissionAchieve( dictionary, "list", ref target.list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads an array of reward records under "reward".
	/// </summary>
	public static IEnumerator ParseClass_GuildMissionCompleteResponse( Dictionary<string, object> dictionary, GuildMissionCompleteResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvRewardData( dictionary, "reward", ref target.reward, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads an array of player mission records under "list".
	/// </summary>
	public static IEnumerator ParseClass_GuildMissionListResponse( Dictionary<string, object> dictionary, GuildMissionListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvPlayerDataMission( dictionary, "list", ref target.list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Has the same steps as ParseClass_GuildMemberListResponse.
	/// </summary>
	public static IEnumerator ParseClass_GuildOwnMemberListResponse( Dictionary<string, object> dictionary, GuildOwnMemberListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildMemberData( dictionary, "list", ref target.list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads join apply records under "apply_list".
	/// </summary>
	public static IEnumerator ParseClass_GuildReceiveJoinApplyListResponse( Dictionary<string, object> dictionary, GuildReceiveJoinApplyListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildJoinApplyData( dictionary, "apply_list", ref target.apply_list, ref sb );
		yield return null;
	}
	/// <summary>
	/// Reads invite records under "invite_list". This is the last parser here, and it follows the
	/// same base-then-field pattern.
	/// </summary>
	public static IEnumerator ParseClass_GuildReceivedInviteListResponse( Dictionary<string, object> dictionary, GuildReceivedInviteListResponse target )
	{
		StringBuilder sb = new StringBuilder();
		
		ParseClass_ServerWebResponse( dictionary, target, ref sb );
		yield return null;
		
		ParseStructArray_SSvGuildInviteData( dictionary, "invite_list", ref target.invite_list, ref sb );
		yield return null;
	}
}
