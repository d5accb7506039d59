/*
 * Converts server response data, already decoded into nested Dictionary<string, object> and
 * List<object> values, into typed records for guilds, guild users and members, drops, invites,
 * join applications, mission and quest achievements, guild bosses and home badges. Each record
 * type has a private core routine that copies named keys into fields through helpers such as
 * ParseInt, ParseLong and ParseString. Public wrappers look up a key in a parent dictionary and
 * build one record, a flat array or a jagged array from it. Core routines call other types'
 * wrappers for nested records, so parsing recurses down the response tree. One StringBuilder is
 * passed through every call, and the wrappers here append a "convert error" line for each absent
 * key instead of stopping.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	//	SSvGuild_t
	private static void ParseStruct_SSvGuildData_Core( Dictionary<string, object> dictionary, ref SSvGuildData target, ref StringBuilder stringBuilder )
	{
		// Each guild field is read from its own key through a single helper call. No call depends
		// on another's result, so the calls can be reordered without changing the outcome.
		ParseLong(dictionary, "guild_id", ref target.guild_id, ref stringBuilder);
		ParseString(dictionary, "guild_name", ref target.guild_name, ref stringBuilder);
		ParseString(dictionary, "guild_comment", ref target.guild_comment, ref stringBuilder);
		ParseLong(dictionary, "leader_id", ref target.leader_id, ref stringBuilder);
		ParseInt(dictionary, "guild_level", ref target.guild_level, ref stringBuilder);
		ParseLong(dictionary, "guild_point", ref target.guild_point, ref stringBuilder);
		ParseLong(dictionary, "bbs_id", ref target.bbs_id, ref stringBuilder);
		ParseInt(dictionary, "member_num", ref target.member_num, ref stringBuilder);
		ParseInt(dictionary, "permit_flg", ref target.permit_flg, ref stringBuilder);
		ParseInt(dictionary, "guild_style", ref target.guild_style, ref stringBuilder);
		ParseInt(dictionary, "active_time", ref target.active_time, ref stringBuilder);
		ParseInt(dictionary, "exp_recruit", ref target.exp_recruit, ref stringBuilder);
		ParseLong(dictionary, "create_time", ref target.create_time, ref stringBuilder);
	}
	/// <summary>
	/// Reads the entry named stName as one guild record. If the key is present, target is replaced
	/// with a new instance before filling, so no field from a value the caller passed in carries
	/// over. If the key is absent, target is left exactly as passed.
	/// </summary>
	public static void ParseStruct_SSvGuildData( Dictionary<string, object> dictionary, string stName, ref SSvGuildData target, ref StringBuilder stringBuilder )
	{
		// ContainsKey only tests whether the key exists. A key mapped to null passes this check,
		// and the cast below then yields null, which is handed to the core routine as its
		// dictionary.
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildData();
			// The value must be a Dictionary<string, object>. A list, string or number under this
			// key makes the cast throw InvalidCastException, which nothing in this method catches.
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			// For stName "guild_data" this appends "convert error guild_data". Earlier lines stay
			// in the builder, so a single pass can report several absent keys.
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of guild records from a list of dictionaries stored under stName. The
	/// element order in the array matches the order of the list.
	/// </summary>
	public static void ParseStructArray_SSvGuildData( Dictionary<string, object> dictionary, string stName, ref SSvGuildData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// A null value under the key casts to a null list without error, but reading
			// work.Count on the next line then throws NullReferenceException.
			List<object> work = (List<object>)dictionary[stName];
			// The length comes from the list count before any element is read. An empty list gives
			// a zero-length array and logs no error. A list of three dictionaries fills indices 0,
			// 1 and 2.
			target = new SSvGuildData[work.Count];
			int index = 0;
			// Because target was already assigned above, an element that fails its cast leaves the
			// caller's variable pointing at a partly filled array whose later slots are still
			// empty.
			foreach ( object element in work )
			{
				target[index] = new SSvGuildData();
				// Each list element must itself be a dictionary. A nested list or a plain value
				// throws InvalidCastException here.
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array from a list of lists of dictionaries. For example, [[a, b], [c]] gives
	/// target.Length 2, with target[0].Length 2 and target[1].Length 1.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildData( Dictionary<string, object> dictionary, string stName, ref SSvGuildData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// As in the flat form, a null value here casts without error and then throws on
			// work.Count.
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildData[work.Count][];
			int index = 0;
			// Declaring the loop variable as List<object> inserts a cast on each outer element. An
			// outer entry that is a dictionary rather than a list throws InvalidCastException
			// here.
			foreach ( List<object> element in work )
			{
				// Each row is sized from its own inner list, so rows may differ in length. An
				// empty inner list gives a zero-length row rather than null.
				target[index] = new SSvGuildData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					// Every cell gets a fresh instance before its core routine runs, so cells
					// never share one object.
					target[index][elementIndex] = new SSvGuildData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildUser_t
	private static void ParseStruct_SSvGuildUserData_Core( Dictionary<string, object> dictionary, ref SSvGuildUserData target, ref StringBuilder stringBuilder )
	{
		// The guild user fields mix one int key, user_id, with long keys for the record's own id,
		// its guild link, points and two time values.
		ParseLong(dictionary, "guild_user_id", ref target.guild_user_id, ref stringBuilder);
		ParseInt(dictionary, "user_id", ref target.user_id, ref stringBuilder);
		ParseLong(dictionary, "guild_id", ref target.guild_id, ref stringBuilder);
		ParseLong(dictionary, "guild_point", ref target.guild_point, ref stringBuilder);
		ParseLong(dictionary, "last_access_time", ref target.last_access_time, ref stringBuilder);
		ParseLong(dictionary, "create_time", ref target.create_time, ref stringBuilder);
	}
	/// <summary>
	/// This wrapper is also called from the member core routine below for the nested
	/// "guild_user_data" key. A member without that key therefore adds a "convert error
	/// guild_user_data" line.
	/// </summary>
	public static void ParseStruct_SSvGuildUserData( Dictionary<string, object> dictionary, string stName, ref SSvGuildUserData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildUserData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildUserData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of guild user records under stName. An empty list yields an empty array,
	/// and an absent key leaves target untouched.
	/// </summary>
	public static void ParseStructArray_SSvGuildUserData( Dictionary<string, object> dictionary, string stName, ref SSvGuildUserData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			// A null value under the key passes the presence check but throws
			// NullReferenceException at work.Count below.
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildUserData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildUserData();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildUserData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of guild user records. Its row lengths follow the inner lists, as in
	/// the guild version.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildUserData( Dictionary<string, object> dictionary, string stName, ref SSvGuildUserData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildUserData[work.Count][];
			int index = 0;
			// An outer element that is not a List<object> throws InvalidCastException at this
			// foreach.
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildUserData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildUserData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildUserData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildMember_t
	private static void ParseStruct_SSvGuildMemberData_Core( Dictionary<string, object> dictionary, ref SSvGuildMemberData target, ref StringBuilder stringBuilder )
	{
		// A member record combines two nested records with two int flags. Both nested records go
		// through their own presence-checking wrappers, so a missing "guild_user_data" or
		// "prof_data" is logged while is_leader and use_yell are still read.
		ParseStruct_SSvGuildUserData(dictionary, "guild_user_data", ref target.guild_user_data, ref stringBuilder);
		ParseStruct_SSvFriendData(dictionary, "prof_data", ref target.prof_data, ref stringBuilder);
		ParseInt(dictionary, "is_leader", ref target.is_leader, ref stringBuilder);
		ParseInt(dictionary, "use_yell", ref target.use_yell, ref stringBuilder);
	}
	/// <summary>
	/// Parses a single member record under stName. The nested guild user and profile data are
	/// filled by recursive wrapper calls inside the core routine.
	/// </summary>
	public static void ParseStruct_SSvGuildMemberData( Dictionary<string, object> dictionary, string stName, ref SSvGuildMemberData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildMemberData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildMemberData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of member records. Each element runs the full nested parse, so a list of
	/// n members makes n calls for guild_user_data and n calls for prof_data.
	/// </summary>
	public static void ParseStructArray_SSvGuildMemberData( Dictionary<string, object> dictionary, string stName, ref SSvGuildMemberData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildMemberData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildMemberData();
				// An element that is not a dictionary throws here, after earlier members have
				// already been fully parsed into target.
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildMemberData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of member records, with one row per inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildMemberData( Dictionary<string, object> dictionary, string stName, ref SSvGuildMemberData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildMemberData[work.Count][];
			int index = 0;
			// The outer list must contain lists. Any other entry type throws InvalidCastException
			// before its row is allocated.
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildMemberData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildMemberData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildMemberData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildDrop_t
	private static void ParseStruct_SSvGuildDropData_Core( Dictionary<string, object> dictionary, ref SSvGuildDropData target, ref StringBuilder stringBuilder )
	{
		// A drop record holds only collections. Reward boxes and orb level-ups are read as record
		// arrays and orb_del as a long array, each with its own array helper under its own key.
		ParseStructArray_SSvQuestRewardBox( dictionary, "reward_box_list", ref target.reward_box_list, ref stringBuilder );
		ParseStructArray_SSvOrbLvup( dictionary, "orb_lv", ref target.orb_lv, ref stringBuilder );
		ParseLongArray( dictionary, "orb_del", ref target.orb_del, ref stringBuilder );
	}
	/// <summary>
	/// Parses one drop record under stName. The target is replaced only when the key exists.
	/// </summary>
	public static void ParseStruct_SSvGuildDropData( Dictionary<string, object> dictionary, string stName, ref SSvGuildDropData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildDropData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildDropData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of drop records. Each element's three collections are parsed
	/// independently of the other elements.
	/// </summary>
	public static void ParseStructArray_SSvGuildDropData( Dictionary<string, object> dictionary, string stName, ref SSvGuildDropData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildDropData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildDropData();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildDropData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of drop records. Row and cell counts follow the nested list sizes
	/// exactly.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildDropData( Dictionary<string, object> dictionary, string stName, ref SSvGuildDropData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildDropData[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				// The row array is allocated from element.Count before its cells are filled. A
				// failing cell cast therefore leaves that row partly filled.
				target[index] = new SSvGuildDropData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildDropData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildDropData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildInvite_t
	private static void ParseStruct_SSvGuildInviteData_Core( Dictionary<string, object> dictionary, ref SSvGuildInviteData target, ref StringBuilder stringBuilder )
	{
		// An invite combines its own ids, flag and time with a nested guild record and a nested
		// profile. Because guild_data uses the guild wrapper at the top of this file, an invite
		// without that key logs "convert error guild_data".
		ParseLong(dictionary, "invite_id", ref target.invite_id, ref stringBuilder);
		ParseLong(dictionary, "guild_id", ref target.guild_id, ref stringBuilder);
		ParseInt(dictionary, "user_id", ref target.user_id, ref stringBuilder);
		ParseInt(dictionary, "invite_user_id", ref target.invite_user_id, ref stringBuilder);
		ParseInt(dictionary, "is_leader", ref target.is_leader, ref stringBuilder);
		ParseLong(dictionary, "create_time", ref target.create_time, ref stringBuilder);
		ParseStruct_SSvGuildData(dictionary, "guild_data", ref target.guild_data, ref stringBuilder);
		ParseStruct_SSvFriendData(dictionary, "prof_data", ref target.prof_data, ref stringBuilder);
	}
	/// <summary>
	/// Parses one invite record under stName. A present key always yields a new instance, even when
	/// the inner dictionary is empty.
	/// </summary>
	public static void ParseStruct_SSvGuildInviteData( Dictionary<string, object> dictionary, string stName, ref SSvGuildInviteData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildInviteData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildInviteData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of invite records. Each element recursively parses a whole guild record
	/// as well.
	/// </summary>
	public static void ParseStructArray_SSvGuildInviteData( Dictionary<string, object> dictionary, string stName, ref SSvGuildInviteData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildInviteData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildInviteData();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildInviteData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of invite records. Each inner list becomes one row.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildInviteData( Dictionary<string, object> dictionary, string stName, ref SSvGuildInviteData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildInviteData[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildInviteData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildInviteData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildInviteData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildJoinApply_t
	private static void ParseStruct_SSvGuildJoinApplyData_Core( Dictionary<string, object> dictionary, ref SSvGuildJoinApplyData target, ref StringBuilder stringBuilder )
	{
		// A join application carries its own id, user, guild id and time, plus the same nested
		// guild_data and prof_data records as an invite. Both nested records are parsed through
		// the same wrappers.
		ParseLong(dictionary, "apply_id", ref target.apply_id, ref stringBuilder);
		ParseInt(dictionary, "user_id", ref target.user_id, ref stringBuilder);
		ParseLong(dictionary, "guild_id", ref target.guild_id, ref stringBuilder);
		ParseLong(dictionary, "create_time", ref target.create_time, ref stringBuilder);
		ParseStruct_SSvGuildData(dictionary, "guild_data", ref target.guild_data, ref stringBuilder);
		ParseStruct_SSvFriendData(dictionary, "prof_data", ref target.prof_data, ref stringBuilder);
	}
	/// <summary>
	/// Parses one join application under stName. When the key is absent, target keeps the value the
	/// caller passed, which may be null.
	/// </summary>
	public static void ParseStruct_SSvGuildJoinApplyData( Dictionary<string, object> dictionary, string stName, ref SSvGuildJoinApplyData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildJoinApplyData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildJoinApplyData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of join applications. The array size is fixed by the list count before
	/// parsing begins.
	/// </summary>
	public static void ParseStructArray_SSvGuildJoinApplyData( Dictionary<string, object> dictionary, string stName, ref SSvGuildJoinApplyData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildJoinApplyData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildJoinApplyData();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildJoinApplyData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of join applications. Rows may differ in length.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildJoinApplyData( Dictionary<string, object> dictionary, string stName, ref SSvGuildJoinApplyData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildJoinApplyData[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildJoinApplyData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildJoinApplyData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildJoinApplyData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildMissionAchieve_t
	private static void ParseStruct_SSvGuildMissionAchieve_Core( Dictionary<string, object> dictionary, ref SSvGuildMissionAchieve target, ref StringBuilder stringBuilder )
	{
		// A mission achievement pairs an int count with the profile of the member it belongs to.
		// The profile is read under the key "profile", not "prof_data" as in the invite and member
		// records.
		ParseInt(dictionary, "num", ref target.num, ref stringBuilder);
		ParseStruct_SSvFriendData(dictionary, "profile", ref target.profile, ref stringBuilder);
	}
	/// <summary>
	/// Parses one mission achievement under stName. The count and profile are read from the inner
	/// dictionary.
	/// </summary>
	public static void ParseStruct_SSvGuildMissionAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildMissionAchieve target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildMissionAchieve();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildMissionAchieve_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of mission achievements in list order.
	/// </summary>
	public static void ParseStructArray_SSvGuildMissionAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildMissionAchieve[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildMissionAchieve[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildMissionAchieve();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildMissionAchieve_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of mission achievements. An empty outer list yields a zero-length
	/// outer array.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildMissionAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildMissionAchieve[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildMissionAchieve[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildMissionAchieve[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildMissionAchieve();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildMissionAchieve_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildBoss_t
	private static void ParseStruct_SSvGuildBossData_Core( Dictionary<string, object> dictionary, ref SSvGuildBossData target, ref StringBuilder stringBuilder )
	{
		// The boss fields hold the maximum and current hp as ints, along with a level, a long
		// time, an int open flag and a string name. Each is read independently, so nothing here
		// checks that hp stays at or below max_hp.
		ParseInt(dictionary, "max_hp", ref target.max_hp, ref stringBuilder);
		ParseInt(dictionary, "hp", ref target.hp, ref stringBuilder);
		ParseInt(dictionary, "lv", ref target.lv, ref stringBuilder);
		ParseLong(dictionary, "time", ref target.time, ref stringBuilder);
		ParseInt(dictionary, "is_open", ref target.is_open, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
	}
	/// <summary>
	/// Parses one boss record under stName. The previous target is replaced only when the key
	/// exists.
	/// </summary>
	public static void ParseStruct_SSvGuildBossData( Dictionary<string, object> dictionary, string stName, ref SSvGuildBossData target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildBossData();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildBossData_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of boss records. A list of two dictionaries yields a two-element array
	/// filled in order.
	/// </summary>
	public static void ParseStructArray_SSvGuildBossData( Dictionary<string, object> dictionary, string stName, ref SSvGuildBossData[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildBossData[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildBossData();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildBossData_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of boss records. Inner arrays are sized from their own lists.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildBossData( Dictionary<string, object> dictionary, string stName, ref SSvGuildBossData[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildBossData[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildBossData[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildBossData();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildBossData_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvGuildQuestAchieve_t
	private static void ParseStruct_SSvGuildQuestAchieve_Core( Dictionary<string, object> dictionary, ref SSvGuildQuestAchieve target, ref StringBuilder stringBuilder )
	{
		// A quest achievement pairs a profile with an int damage value. It shares the "profile"
		// key with the mission achievement record but reads damage instead of num.
		ParseStruct_SSvFriendData(dictionary, "profile", ref target.profile, ref stringBuilder);
		ParseInt(dictionary, "damage", ref target.damage, ref stringBuilder);
	}
	/// <summary>
	/// Parses one quest achievement under stName, with the same presence check and error line as
	/// the other single-record wrappers.
	/// </summary>
	public static void ParseStruct_SSvGuildQuestAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildQuestAchieve target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvGuildQuestAchieve();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGuildQuestAchieve_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of quest achievements. The array is assigned to target before any
	/// element is read.
	/// </summary>
	public static void ParseStructArray_SSvGuildQuestAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildQuestAchieve[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildQuestAchieve[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvGuildQuestAchieve();
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvGuildQuestAchieve_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a jagged array of quest achievements. Each cell gets a fresh instance.
	/// </summary>
	public static void ParseStructArrayArray_SSvGuildQuestAchieve( Dictionary<string, object> dictionary, string stName, ref SSvGuildQuestAchieve[][] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvGuildQuestAchieve[work.Count][];
			int index = 0;
			foreach ( List<object> element in work )
			{
				target[index] = new SSvGuildQuestAchieve[element.Count];
				int elementIndex = 0;
				foreach ( object element2 in element )
				{
					target[index][elementIndex] = new SSvGuildQuestAchieve();
					Dictionary<string, object> workElement = (Dictionary<string, object>)element2;
					ParseStruct_SSvGuildQuestAchieve_Core( workElement, ref target[index][elementIndex], ref stringBuilder );
					++ elementIndex;
				}
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	//	SSvHomeBadge_t
	private static void ParseStruct_SSvHomeBadge_Core( Dictionary<string, object> dictionary, ref SSvHomeBadge target, ref StringBuilder stringBuilder )
	{
		// The home badge fields are int counters and flags, apart from last_bbs_time and
		// last_gbbs_time, which are read as long values. Each key is read on its own, so a missing
		// badge key affects only its field.
		ParseInt(dictionary, "nb_present", ref target.nb_present, ref stringBuilder);
		ParseInt(dictionary, "nb_message", ref target.nb_message, ref stringBuilder);
		ParseInt(dictionary, "is_gacha", ref target.is_gacha, ref stringBuilder);
		ParseInt(dictionary, "is_frined", ref target.is_frined, ref stringBuilder);
		ParseInt(dictionary, "is_mission", ref target.is_mission, ref stringBuilder);
		ParseLong(dictionary, "last_bbs_time", ref target.last_bbs_time, ref stringBuilder);
		ParseLong(dictionary, "last_gbbs_time", ref target.last_gbbs_time, ref stringBuilder);
		ParseInt(dictionary, "guild_reward", ref target.guild_reward, ref stringBuilder);
		ParseInt(dictionary, "is_urgent", ref target.is_urgent, ref stringBuilder);
		ParseInt(dictionary, "reload_time", ref target.reload_time, ref stringBuilder);
		ParseInt(dictionary, "is_guild", ref target.is_guild, ref stringBuilder);
	}
	/// <summary>
	/// Parses one home badge record under stName. Unlike the guild records, it has no nested
	/// records to recurse into.
	/// </summary>
	public static void ParseStruct_SSvHomeBadge( Dictionary<string, object> dictionary, string stName, ref SSvHomeBadge target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			target = new SSvHomeBadge();
			Dictionary<string, object> work = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvHomeBadge_Core( work, ref target, ref stringBuilder );
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
	/// <summary>
	/// Builds a flat array of home badge records from a list of dictionaries. An absent key appends
	/// the error line and leaves target unchanged.
	/// </summary>
	public static void ParseStructArray_SSvHomeBadge( Dictionary<string, object> dictionary, string stName, ref SSvHomeBadge[] target, ref StringBuilder stringBuilder )
	{
		if ( dictionary.ContainsKey(stName) )
		{
			List<object> work = (List<object>)dictionary[stName];
			target = new SSvHomeBadge[work.Count];
			int index = 0;
			foreach ( object element in work )
			{
				target[index] = new SSvHomeBadge();
				// Each badge entry must be a dictionary. Any other element type throws
				// InvalidCastException, leaving the later slots of target empty.
				Dictionary<string, object> workElement = (Dictionary<string, object>)element;
				ParseStruct_SSvHomeBadge_Core( workElement, ref target[index], ref stringBuilder );
				++ index;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}
}
