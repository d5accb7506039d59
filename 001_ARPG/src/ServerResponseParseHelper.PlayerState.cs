/*
 * Converts server response data, already decoded into nested Dictionary<string, object> and
 * List<object> values, into typed records for missions, rewards, options, player state, factory
 * results, basic player data, tutorial steps and info entries. Each record type has a private
 * _Core method that reads its keys into an existing instance. Each also has public wrappers that
 * find a named key in a parent dictionary and build a single record, a one-dimensional array or a
 * jagged array, then hand every element to _Core. _Core methods call the wrappers of nested
 * records, so parsing walks the data tree from the top down. One StringBuilder is passed through
 * every call and collects a "convert error" line for each key a wrapper cannot find, instead of
 * throwing.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;

public partial class ServerResponseParseHelper
{
	/// <summary>
	/// Copies each mission field from its own dictionary into target by key. ParseInt, ParseLong or
	/// ParseString is picked to match each field's type. The dictionary given here is the mission
	/// object itself, not its parent, so the wrappers below unwrap it before calling.
	/// </summary>
	private static void ParseStruct_SSvPlayerDataMission_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerDataMission target,
		ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseLong(dictionary, "uniq", ref target.uniq, ref stringBuilder);
		ParseInt(dictionary, "priority", ref target.priority, ref stringBuilder);
		ParseInt(dictionary, "is_daily", ref target.is_daily, ref stringBuilder);
		ParseString(dictionary, "file_icon_s", ref target.file_icon_s, ref stringBuilder);
		ParseLong(dictionary, "time", ref target.time, ref stringBuilder);
		ParseInt(dictionary, "is_clear", ref target.is_clear, ref stringBuilder);
		ParseString(dictionary, "title", ref target.title, ref stringBuilder);
		ParseInt(dictionary, "achieve_num", ref target.achieve_num, ref stringBuilder);
		ParseInt(dictionary, "achieve_max", ref target.achieve_max, ref stringBuilder);
		ParseString(dictionary, "info", ref target.info, ref stringBuilder);
		ParseString(dictionary, "client", ref target.client, ref stringBuilder);
		ParseString(dictionary, "message", ref target.message, ref stringBuilder);
		ParseString(dictionary, "clear_mes", ref target.clear_mes, ref stringBuilder);
		ParseString(dictionary, "clear_btn", ref target.clear_btn, ref stringBuilder);
		ParseInt(dictionary, "open", ref target.open, ref stringBuilder);
		ParseInt(dictionary, "key_mission_step", ref target.key_mission_step, ref stringBuilder);
		// The rewards list is looked up under reward inside this mission's own dictionary. If the
		// key is absent, ParseStructArray_SSvRewardView appends "convert error reward" to the
		// shared builder and leaves target.reward as it was, without throwing, and the fields
		// after it are still read.
		ParseStructArray_SSvRewardView(dictionary, "reward", ref target.reward, ref stringBuilder);
		ParseInt(dictionary, "act", ref target.act, ref stringBuilder);
		ParseString(dictionary, "act_value", ref target.act_value, ref stringBuilder);
		ParseString(dictionary, "act_title", ref target.act_title, ref stringBuilder);
		ParseInt(dictionary, "achieve_btn", ref target.achieve_btn, ref stringBuilder);
		ParseInt(dictionary, "accepted", ref target.accepted, ref stringBuilder);
	}

	/// <summary>
	/// Looks up stName in the parent dictionary and parses the object stored there into a new
	/// instance assigned to target. When the key is missing, target stays as the caller passed it,
	/// one line naming stName is appended, and no exception is raised.
	/// </summary>
	public static void ParseStruct_SSvPlayerDataMission(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataMission target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			// Replaces target with a fresh instance before filling it, so the result starts from
			// default field values rather than from whatever the caller passed in.
			target = new SSvPlayerDataMission();
			// The stored value has to be a Dictionary<string, object>. Any other type makes this
			// cast throw InvalidCastException, which is not caught here and reaches the caller.
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerDataMission_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			// Only the key name is recorded, not its path. Nested records reuse keys such as
			// reward and id, so the same message text can come from different nesting levels.
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Parses a list of mission objects stored under stName into a new array of the same length,
	/// filling it element by element in list order.
	/// </summary>
	public static void ParseStructArray_SSvPlayerDataMission(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataMission[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			// The value has to be a List<object>, and its Count fixes the array size. An empty
			// list therefore yields a zero-length array rather than leaving target as it was.
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataMission[list.Count];
			int num = 0;
			// num tracks the write position alongside foreach. For a list of three dictionaries it
			// takes the values 0, 1 and 2, filling target[0] to target[2] in list order.
			foreach (object current in list)
			{
				// Each slot gets its own fresh instance before _Core fills it. _Core works through
				// a ref to the array element, so the parsed values land in the array itself.
				target[num] = new SSvPlayerDataMission();
				// Every list element has to be a Dictionary<string, object>. An element of another
				// type throws InvalidCastException partway through the loop, after target has
				// already been replaced by the new array.
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvPlayerDataMission_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Parses a list of lists into a jagged array. The outer list gives the row count and each
	/// inner list gives its own row length, so rows can differ in size.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerDataMission(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataMission[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataMission[list.Count][];
			int num = 0;
			// The typed foreach variable casts each outer element to List<object>, so every row
			// has to be a list. For [[a, b], []], row 0 gets two entries and row 1 becomes an
			// empty array.
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerDataMission[current.Count];
				// num2 restarts at zero for each row and indexes within that row. num moves on to
				// the next row only after the inner loop has finished.
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerDataMission();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvPlayerDataMission_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Fills one reward view from its own dictionary, reading a string name and the integer keys
	/// type, id and num. The mission parser calls this for every entry of a mission's reward list.
	/// </summary>
	private static void ParseStruct_SSvRewardView_Core(
		Dictionary<string, object> dictionary,
		ref SSvRewardView target,
		ref StringBuilder stringBuilder)
	{
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt(dictionary, "num", ref target.num, ref stringBuilder);
	}

	/// <summary>
	/// Same single-object rule as the mission wrapper. If the key is present, a fresh record built
	/// from the stored dictionary replaces target; otherwise a convert error line names stName.
	/// </summary>
	public static void ParseStruct_SSvRewardView(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvRewardView target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvRewardView();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvRewardView_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// ParseStruct_SSvPlayerDataMission_Core calls this with the key reward, so there stName is
	/// looked up in the mission's own dictionary, not in the top-level response.
	/// </summary>
	public static void ParseStructArray_SSvRewardView(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvRewardView[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvRewardView[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvRewardView();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvRewardView_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of the reward view list. It follows the same row-by-row sizing as the mission
	/// version: the outer count sets the rows and each inner count sets a row's length.
	/// </summary>
	public static void ParseStructArrayArray_SSvRewardView(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvRewardView[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvRewardView[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvRewardView[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvRewardView();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvRewardView_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads the response to accepting a mission: an array of missions under mission and an array
	/// of reward data under reward. A mission's own reward key holds SSvRewardView entries, but
	/// this reward key is parsed as SSvRewardData through ParseStructArray_SSvRewardData, so the
	/// two keys do not share a record type.
	/// </summary>
	private static void ParseStruct_SSvPlayerDataAcceptMissionResponse_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerDataAcceptMissionResponse target,
		ref StringBuilder stringBuilder)
	{
		// If the mission key is missing, "convert error mission" is appended and target.mission is
		// left unchanged. The reward key on the next line is still parsed afterwards.
		ServerResponseParseHelper.ParseStructArray_SSvPlayerDataMission(dictionary, "mission", ref target.mission, ref stringBuilder);
		ServerResponseParseHelper.ParseStructArray_SSvRewardData(dictionary, "reward", ref target.reward, ref stringBuilder);
	}

	/// <summary>
	/// Single-object wrapper for the accept response. The value under stName has to be a
	/// dictionary, and an absent key leaves target untouched.
	/// </summary>
	public static void ParseStruct_SSvPlayerDataAcceptMissionResponse(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataAcceptMissionResponse target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerDataAcceptMissionResponse();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ServerResponseParseHelper.ParseStruct_SSvPlayerDataAcceptMissionResponse_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form of the accept response. Each list element becomes its own record, with fresh
	/// mission and reward arrays parsed from that element's dictionary.
	/// </summary>
	public static void ParseStructArray_SSvPlayerDataAcceptMissionResponse(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataAcceptMissionResponse[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataAcceptMissionResponse[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvPlayerDataAcceptMissionResponse();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ServerResponseParseHelper.ParseStruct_SSvPlayerDataAcceptMissionResponse_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of the accept response. Each inner list must itself be a List&lt;object&gt; of
	/// dictionaries.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerDataAcceptMissionResponse(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataAcceptMissionResponse[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataAcceptMissionResponse[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerDataAcceptMissionResponse[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerDataAcceptMissionResponse();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ServerResponseParseHelper.ParseStruct_SSvPlayerDataAcceptMissionResponse_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// The record holds only the integer array read by ParseIntArray from the key ids.
	/// </summary>
	private static void ParseStruct_SSvPlayerClearMission_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerClearMission target,
		ref StringBuilder stringBuilder)
	{
		ParseIntArray(dictionary, "ids", ref target.ids, ref stringBuilder);
	}

	/// <summary>
	/// Single-object wrapper for the cleared-mission record. It follows the same present-key and
	/// missing-key rules as the other wrappers in this class.
	/// </summary>
	public static void ParseStruct_SSvPlayerClearMission(Dictionary<string, object> dictionary, string stName, ref SSvPlayerClearMission target, ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerClearMission();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerClearMission_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form. Each list entry must be a dictionary carrying its own ids array.
	/// </summary>
	public static void ParseStructArray_SSvPlayerClearMission(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerClearMission[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerClearMission[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvPlayerClearMission();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvPlayerClearMission_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of the cleared-mission record, sized row by row from the nested lists.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerClearMission(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerClearMission[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerClearMission[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerClearMission[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerClearMission();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvPlayerClearMission_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads one option as two integer keys, type and value, from its own dictionary.
	/// </summary>
	private static void ParseStruct_SSvOption_Core(
		Dictionary<string, object> dictionary,
		ref SSvOption target,
		ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "value", ref target.value, ref stringBuilder);
	}

	/// <summary>
	/// Single option wrapper. A missing key leaves target as passed and logs stName.
	/// </summary>
	public static void ParseStruct_SSvOption(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvOption target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvOption();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvOption_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Builds an option array whose length equals the list length under stName. An empty list gives
	/// a zero-length array.
	/// </summary>
	public static void ParseStructArray_SSvOption(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvOption[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvOption[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvOption();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvOption_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged option array, with each row sized from its own inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvOption(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvOption[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvOption[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvOption[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvOption();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvOption_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Builds the player status record from one dictionary. Counters and limits are read as ints;
	/// stp_time, boost_time and boss_open_time are read as longs; boost_title is read as a string;
	/// and three nested arrays are read last.
	/// </summary>
	private static void ParseStruct_SSvPlayerState_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerState target,
		ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "level", ref target.level, ref stringBuilder);
		ParseInt(dictionary, "exp", ref target.exp, ref stringBuilder);
		ParseInt(dictionary, "stp_val", ref target.stp_val, ref stringBuilder);
		// stp_time is read with ParseLong, while the related stp_val on the line above is read
		// with ParseInt. The parser chosen must match each field's declared type.
		ParseLong(dictionary, "stp_time", ref target.stp_time, ref stringBuilder);
		ParseInt(dictionary, "money", ref target.money, ref stringBuilder);
		ParseInt(dictionary, "cp", ref target.cp, ref stringBuilder);
		ParseInt(dictionary, "gacha_point", ref target.gacha_point, ref stringBuilder);
		ParseInt(dictionary, "ware_house_size", ref target.ware_house_size, ref stringBuilder);
		ParseInt(dictionary, "equip_max", ref target.equip_max, ref stringBuilder);
		ParseInt(dictionary, "friend_num", ref target.friend_num, ref stringBuilder);
		ParseInt(dictionary, "friend_max", ref target.friend_max, ref stringBuilder);
		ParseLong(dictionary, "boost_time", ref target.boost_time, ref stringBuilder);
		ParseString(dictionary, "boost_title", ref target.boost_title, ref stringBuilder);
		ParseInt(dictionary, "is_ev_change", ref target.is_ev_change, ref stringBuilder);
		ParseInt(dictionary, "is_ev_reward", ref target.is_ev_reward, ref stringBuilder);
		ParseInt(dictionary, "current_single_world_id", ref target.current_single_world_id, ref stringBuilder);
		ParseLong(dictionary, "boss_open_time", ref target.boss_open_time, ref stringBuilder);
		// The nested arrays are each read from this record's own dictionary under the given key.
		// All the scalar fields above are already filled before these three lookups run.
		ParseStructArray_SSvPlayerDataPubInfo(dictionary, "info_list", ref target.info_list, ref stringBuilder);
		ParseStructArray_SSvGameDataHomeBanner(dictionary, "banner", ref target.banner, ref stringBuilder);
		ParseStructArray_SSvHomeBalloon(dictionary, "balloon", ref target.balloon, ref stringBuilder);
	}

	/// <summary>
	/// Single-object wrapper for player state. The value under stName must be a
	/// Dictionary&lt;string, object&gt;, otherwise the cast throws.
	/// </summary>
	public static void ParseStruct_SSvPlayerState(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerState target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerState();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerState_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form of player state. Each element gets a fresh record before _Core fills its scalar
	/// fields and nested arrays.
	/// </summary>
	public static void ParseStructArray_SSvPlayerState(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerState[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerState[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvPlayerState();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvPlayerState_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of player state, following the same outer and inner counting as the other jagged
	/// wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerState(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerState[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerState[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerState[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerState();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvPlayerState_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads a single factory record under factory and a single reward data record under reward,
	/// using single-object wrappers for both. This differs from the accept-mission response, which
	/// reads reward as an array.
	/// </summary>
	private static void ParseStruct_SSvPlayerDataCompleteFactory_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerDataCompleteFactory target,
		ref StringBuilder stringBuilder)
	{
		ParseStruct_SSvPlayerDataFactory(dictionary, "factory", ref target.factory, ref stringBuilder);
		ParseStruct_SSvRewardData(dictionary, "reward", ref target.reward, ref stringBuilder);
	}

	/// <summary>
	/// Single-object wrapper for a completed-factory result, with the same missing-key logging as
	/// the others.
	/// </summary>
	public static void ParseStruct_SSvPlayerDataCompleteFactory(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataCompleteFactory target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerDataCompleteFactory();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerDataCompleteFactory_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form. Each list entry has to be a dictionary holding its own factory and reward keys.
	/// </summary>
	public static void ParseStructArray_SSvPlayerDataCompleteFactory(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataCompleteFactory[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataCompleteFactory[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvPlayerDataCompleteFactory();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvPlayerDataCompleteFactory_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of completed-factory results, sized row by row.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerDataCompleteFactory(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataCompleteFactory[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerDataCompleteFactory[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerDataCompleteFactory[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerDataCompleteFactory();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvPlayerDataCompleteFactory_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Collects account-level values from one dictionary: strings, ints, the tutorialSteps array
	/// and two factory records. Both factory fields go through ParseStruct_SSvPlayerDataFactory,
	/// only with different keys, so a change to that parser affects both.
	/// </summary>
	private static void ParseStruct_SSvPlayerBasicData_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerBasicData target,
		ref StringBuilder stringBuilder)
	{
		ParseString(dictionary, "searchId", ref target.searchId, ref stringBuilder);
		// tutorialSteps goes through ParseStructArray_SSvTutorialStep, defined below. Every entry
		// of that list must be a dictionary, whose tag and step keys
		// ParseStruct_SSvTutorialStep_Core reads.
		ParseStructArray_SSvTutorialStep(dictionary, "tutorialSteps", ref target.tutorialSteps, ref stringBuilder);
		ParseString(dictionary, "mail", ref target.mail, ref stringBuilder);
		// serverTime is read with ParseInt into an int, whereas time-like keys elsewhere in this
		// class, such as time and stp_time, use ParseLong.
		ParseInt(dictionary, "serverTime", ref target.serverTime, ref stringBuilder);
		ParseStruct_SSvPlayerDataFactory(dictionary, "factory_chemist", ref target.factory_chemist, ref stringBuilder);
		ParseStruct_SSvPlayerDataFactory(dictionary, "factory_magic", ref target.factory_magic, ref stringBuilder);
		// tutorial_step is a separate integer key from the tutorialSteps list, and the two are
		// read independently of each other.
		ParseInt(dictionary, "tutorial_step", ref target.tutorial_step, ref stringBuilder);
		ParseInt(dictionary, "key_mission_step", ref target.key_mission_step, ref stringBuilder);
		ParseInt(dictionary, "clear_single_dungeon", ref target.clear_single_dungeon, ref stringBuilder);
	}

	/// <summary>
	/// Single-object wrapper for basic player data. An absent key leaves target as passed and
	/// appends stName to the builder.
	/// </summary>
	public static void ParseStruct_SSvPlayerBasicData(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerBasicData target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerBasicData();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerBasicData_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form of basic player data, one fresh record per list element in list order.
	/// </summary>
	public static void ParseStructArray_SSvPlayerBasicData(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerBasicData[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerBasicData[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvPlayerBasicData();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvPlayerBasicData_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of basic player data. The rows may have different lengths.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerBasicData(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerBasicData[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvPlayerBasicData[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvPlayerBasicData[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvPlayerBasicData();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvPlayerBasicData_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads one tutorial step as the two integer keys tag and step.
	/// </summary>
	private static void ParseStruct_SSvTutorialStep_Core(
		Dictionary<string, object> dictionary,
		ref SSvTutorialStep target,
		ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "tag", ref target.tag, ref stringBuilder);
		ParseInt(dictionary, "step", ref target.step, ref stringBuilder);
	}

	/// <summary>
	/// Single tutorial step wrapper, following the same present-key and missing-key rules.
	/// </summary>
	public static void ParseStruct_SSvTutorialStep(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvTutorialStep target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvTutorialStep();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvTutorialStep_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// This is the array wrapper that ParseStruct_SSvPlayerBasicData_Core calls for tutorialSteps.
	/// Its stName is therefore looked up inside the basic data dictionary.
	/// </summary>
	public static void ParseStructArray_SSvTutorialStep(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvTutorialStep[] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvTutorialStep[list.Count];
			int num = 0;
			foreach (object current in list)
			{
				target[num] = new SSvTutorialStep();
				Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current;
				ParseStruct_SSvTutorialStep_Core(dictionary2, ref target[num], ref stringBuilder);
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged tutorial step array, with each row sized from its own inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvTutorialStep(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvTutorialStep[][] target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			List<object> list = (List<object>)dictionary[stName];
			target = new SSvTutorialStep[list.Count][];
			int num = 0;
			foreach (List<object> current in list)
			{
				target[num] = new SSvTutorialStep[current.Count];
				int num2 = 0;
				foreach (object current2 in current)
				{
					target[num][num2] = new SSvTutorialStep();
					Dictionary<string, object> dictionary2 = (Dictionary<string, object>)current2;
					ParseStruct_SSvTutorialStep_Core(dictionary2, ref target[num][num2], ref stringBuilder);
					num2++;
				}
				num++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads one info entry: from and to as longs, name and action_value as strings, and action as
	/// an int.
	/// </summary>
	private static void ParseStruct_SSvPlayerDataPubInfo_Core(
		Dictionary<string, object> dictionary,
		ref SSvPlayerDataPubInfo target,
		ref StringBuilder stringBuilder)
	{
		ParseLong(dictionary, "from", ref target.from, ref stringBuilder);
		ParseLong(dictionary, "to", ref target.to, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt(dictionary, "action", ref target.action, ref stringBuilder);
		ParseString(dictionary, "action_value", ref target.action_value, ref stringBuilder);
	}

	/// <summary>
	/// Single-object reader for one info entry. The value under stName must be a
	/// Dictionary&lt;string, object&gt;, and an absent key leaves target untouched.
	/// </summary>
	public static void ParseStruct_SSvPlayerDataPubInfo(
		Dictionary<string, object> dictionary,
		string stName,
		ref SSvPlayerDataPubInfo target,
		ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerDataPubInfo();
			Dictionary<string, object> dictionary2 = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerDataPubInfo_Core(dictionary2, ref target, ref stringBuilder);
		}
		else
		{
			// This line is what the caller sees when the info object is absent. target is not
			// reset in that case, so an earlier value the caller passed in remains.
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
}
