/*
 * Converts server response data, already decoded into nested Dictionary<string, object> and
 * List<object> values, into ranking, reward, extend-limit, friend, ghost, gacha and skill
 * structures. For each type, a private _Core method copies named keys into the target's fields
 * through the shared ParseInt, ParseLong, ParseFloat, ParseString and ParseIntArray helpers.
 * Public wrappers find the entry under a caller-given key and pass it to that Core as a single
 * object, a flat array or a jagged array. Nested types are filled by calling another type's
 * wrapper from inside a Core method, so the one StringBuilder passed by ref through every level
 * collects the "convert error" lines these wrappers write. A wrapper that cannot find its key
 * leaves target as it was and only logs.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;

/// <summary>
/// サーバレスポンスのパース処理のヘルパークラス
/// </summary>
public partial class ServerResponseParseHelper
{
	/// <summary>
	/// Reads the five SSvRankData fields from one rank entry's own dictionary. The key strings must
	/// match the server keys exactly, because Dictionary lookups with the default comparer are
	/// case-sensitive. The method is private, so it is reached through wrappers such as the three
	/// below, and each of them allocates target before calling it.
	/// </summary>
	static void ParseStruct_SSvRankData_Core( Dictionary< string, object> dictionary, ref SSvRankData target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "ranking", ref target.ranking, ref stringBuilder);
		ParseInt( dictionary, "uid", ref target.uid, ref stringBuilder);
		ParseString( dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt( dictionary, "point", ref target.point, ref stringBuilder);
		ParseInt( dictionary, "icon", ref target.icon, ref stringBuilder);
	}
	
	/// <summary>
	/// Parses one SSvRankData stored under stName. Example: for a response { "top": { "ranking": 1,
	/// "uid": 42, ... } } and stName "top", the Core reads the inner dictionary, not the outer one.
	/// </summary>
	public static void ParseStruct_SSvRankData( Dictionary< string, object> dictionary, string stName, ref SSvRankData target, ref StringBuilder stringBuilder)
	{
		// ContainsKey only checks that the key is present. A key that is present with a null value
		// passes this test, and the cast below then yields null for the Core to read.
		if ( dictionary.ContainsKey( stName))
		{
			// Replaces whatever the caller passed in with a new instance before any field is read,
			// so the Core fills a fresh object rather than the caller's earlier one.
			target = new SSvRankData();
			// The explicit cast requires the value to be a JSON object decoded as
			// Dictionary<string, object>. Any other type throws InvalidCastException, which this
			// method does not catch.
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvRankData_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			// On a missing key, target is left exactly as the caller passed it. Only the bare key
			// name is logged, not the chain of parent keys that led here.
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Parses a JSON array of rank entries under stName into a new SSvRankData[] of the same
	/// length, keeping the server's element order.
	/// </summary>
	public static void ParseStructArray_SSvRankData( Dictionary< string, object> dictionary, string stName, ref SSvRankData[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			// The value must be a List<object>, and each of its elements must be a dictionary for
			// the cast inside the loop.
			List<object> array = (List<object>)dictionary[ stName];
			// Sizing from array.Count means an empty list produces a zero-length array rather than
			// null. Because target is a ref parameter, the caller's variable already points at
			// this array before any element is parsed.
			target = new SSvRankData[array.Count];
			// foreach gives no index, so iIndex tracks the slot. Example: a list of three entries
			// fills target[0], target[1] and target[2], and iIndex ends at 3, equal to the length.
			int iIndex = 0;
			foreach ( object elem in array)
			{
				// Creates the element first, so the Core writes its fields into this slot in place
				// through ref target[iIndex].
				target[ iIndex] = new SSvRankData();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvRankData_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			// target keeps its previous reference, which may be null if the caller never assigned
			// one.
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Parses an array of arrays into a jagged SSvRankData[][]. Each inner array is sized from its
	/// own list, so rows may differ in length. Example: [[a, b], [c]] gives target[0] of length 2
	/// and target[1] of length 1.
	/// </summary>
	public static void ParseStructArrayArray_SSvRankData( Dictionary< string, object> dictionary, string stName, ref SSvRankData[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			// Only the outer dimension is allocated here. Each row is created inside the loop once
			// its own list and count are known.
			target = new SSvRankData[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				// Every row must itself be a List<object>. An empty row becomes a zero-length
				// inner array.
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvRankData[arrayTmp.Count];
				// iIndex restarts at zero for each row, while iArrayIndex advances once per row.
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvRankData();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvRankData_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads a user's rank record. Its next_reward key holds a list of reward entries, which is
	/// parsed by calling the public SSvRankRewardData array wrapper rather than a Core method.
	/// </summary>
	static void ParseStruct_SSvRankUserData_Core( Dictionary< string, object> dictionary, ref SSvRankUserData target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "event_id", ref target.event_id, ref stringBuilder);
		ParseInt( dictionary, "uid", ref target.uid, ref stringBuilder);
		ParseInt( dictionary, "std_id", ref target.std_id, ref stringBuilder);
		ParseInt( dictionary, "point", ref target.point, ref stringBuilder);
		ParseInt( dictionary, "rank", ref target.rank, ref stringBuilder);
		// Because this goes through the wrapper, a missing next_reward key appends "convert error
		// next_reward" to the shared stringBuilder and leaves target.next_reward as the new
		// instance started with it.
		ParseStructArray_SSvRankRewardData( dictionary, "next_reward", ref target.next_reward, ref stringBuilder);
	}
	
	/// <summary>
	/// Follows the same lookup, allocate, cast and delegate sequence as the SSvRankData single
	/// wrapper, applied to one rank user record.
	/// </summary>
	public static void ParseStruct_SSvRankUserData( Dictionary< string, object> dictionary, string stName, ref SSvRankUserData target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvRankUserData();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvRankUserData_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Flat-array form for SSvRankUserData. Each element's nested next_reward list is parsed during
	/// that element's own Core call. If a cast throws partway through, the caller is left holding
	/// the already assigned, partly filled array.
	/// </summary>
	public static void ParseStructArray_SSvRankUserData( Dictionary< string, object> dictionary, string stName, ref SSvRankUserData[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvRankUserData[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvRankUserData();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvRankUserData_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for SSvRankUserData, following the same row-by-row allocation as the SSvRankData
	/// version.
	/// </summary>
	public static void ParseStructArrayArray_SSvRankUserData( Dictionary< string, object> dictionary, string stName, ref SSvRankUserData[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvRankUserData[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvRankUserData[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvRankUserData();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvRankUserData_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads one reward entry. reward_range_top and reward_range_bottom are read as two separate
	/// ints, and nothing here relates one to the other.
	/// </summary>
	static void ParseStruct_SSvRankRewardData_Core( Dictionary< string, object> dictionary, ref SSvRankRewardData target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt( dictionary, "event_id", ref target.event_id, ref stringBuilder);
		ParseInt( dictionary, "reward_range_top", ref target.reward_range_top, ref stringBuilder);
		ParseInt( dictionary, "reward_range_bottom", ref target.reward_range_bottom, ref stringBuilder);
		ParseInt( dictionary, "reward_type", ref target.reward_type, ref stringBuilder);
		ParseInt( dictionary, "reward_id", ref target.reward_id, ref stringBuilder);
		// reward_name is the only string field of this type; all other keys go through ParseInt.
		ParseString( dictionary, "reward_name", ref target.reward_name, ref stringBuilder);
		ParseInt( dictionary, "num", ref target.num, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvRankRewardData. On success target is a new instance; on a
	/// missing key it is left unchanged.
	/// </summary>
	public static void ParseStruct_SSvRankRewardData( Dictionary< string, object> dictionary, string stName, ref SSvRankRewardData target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvRankRewardData();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvRankRewardData_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Called from ParseStruct_SSvRankUserData_Core for next_reward. In that nested case, the
	/// dictionary argument is the user record, not the top-level response.
	/// </summary>
	public static void ParseStructArray_SSvRankRewardData( Dictionary< string, object> dictionary, string stName, ref SSvRankRewardData[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvRankRewardData[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvRankRewardData();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvRankRewardData_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for reward entries, with each row sized from its own list.
	/// </summary>
	public static void ParseStructArrayArray_SSvRankRewardData( Dictionary< string, object> dictionary, string stName, ref SSvRankRewardData[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvRankRewardData[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvRankRewardData[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvRankRewardData();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvRankRewardData_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads three ints for an SSvExtendLimit entry: value, plus the cost_std_id and cost_value
	/// pair, each under its own key.
	/// </summary>
	static void ParseStruct_SSvExtendLimit_Core( Dictionary< string, object> dictionary, ref SSvExtendLimit target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "value", ref target.value, ref stringBuilder);
		ParseInt( dictionary, "cost_std_id", ref target.cost_std_id, ref stringBuilder);
		ParseInt( dictionary, "cost_value", ref target.cost_value, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvExtendLimit, using the same ContainsKey check, fresh allocation
	/// and cast as the other single wrappers.
	/// </summary>
	public static void ParseStruct_SSvExtendLimit( Dictionary< string, object> dictionary, string stName, ref SSvExtendLimit target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvExtendLimit();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvExtendLimit_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Flat-array form for SSvExtendLimit. An empty list yields a zero-length array.
	/// </summary>
	public static void ParseStructArray_SSvExtendLimit( Dictionary< string, object> dictionary, string stName, ref SSvExtendLimit[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvExtendLimit[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvExtendLimit();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvExtendLimit_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for SSvExtendLimit. The outer length equals the number of rows, and each row's
	/// length equals its own list count.
	/// </summary>
	public static void ParseStructArrayArray_SSvExtendLimit( Dictionary< string, object> dictionary, string stName, ref SSvExtendLimit[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvExtendLimit[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvExtendLimit[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvExtendLimit();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvExtendLimit_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads a friend entry. time goes through ParseLong while the other numeric keys use ParseInt,
	/// so time is the one value here read at 64-bit width.
	/// </summary>
	static void ParseStruct_SSvFriendData_Core( Dictionary< string, object> dictionary, ref SSvFriendData target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt( dictionary, "actor_score", ref target.actor_score, ref stringBuilder);
		ParseString( dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt( dictionary, "level", ref target.level, ref stringBuilder);
		ParseString( dictionary, "message", ref target.message, ref stringBuilder);
		ParseInt( dictionary, "stat", ref target.stat, ref stringBuilder);
		ParseLong( dictionary, "time", ref target.time, ref stringBuilder);
		ParseInt( dictionary, "icon_stdid", ref target.icon_stdid, ref stringBuilder);
		ParseInt( dictionary, "is_art", ref target.is_art, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvFriendData. A missing key logs "convert error " plus stName and
	/// assigns nothing.
	/// </summary>
	public static void ParseStruct_SSvFriendData( Dictionary< string, object> dictionary, string stName, ref SSvFriendData target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvFriendData();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvFriendData_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Also called by ParseStruct_SSvPlayerGhost_Core to fill the players list of each ghost entry,
	/// sharing the same stringBuilder.
	/// </summary>
	public static void ParseStructArray_SSvFriendData( Dictionary< string, object> dictionary, string stName, ref SSvFriendData[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvFriendData[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvFriendData();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvFriendData_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for SSvFriendData, allocating each row only after casting it to
	/// List&lt;object&gt;.
	/// </summary>
	public static void ParseStructArrayArray_SSvFriendData( Dictionary< string, object> dictionary, string stName, ref SSvFriendData[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvFriendData[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvFriendData[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvFriendData();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvFriendData_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Fills a ghost party from two keys: players, a list of friend entries parsed through the
	/// SSvFriendData array wrapper, and the ghost_pt_msg string.
	/// </summary>
	static void ParseStruct_SSvPlayerGhost_Core( Dictionary< string, object> dictionary, ref SSvPlayerGhost target, ref StringBuilder stringBuilder)
	{
		// The nested wrapper assigns target.players only when the players key exists. A ghost
		// entry without that key keeps whatever players value the new instance started with.
		ParseStructArray_SSvFriendData( dictionary, "players", ref target.players, ref stringBuilder);
		ParseString( dictionary, "ghost_pt_msg", ref target.ghost_pt_msg, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvPlayerGhost. The Core it calls reaches one level deeper into
	/// the friend array wrapper.
	/// </summary>
	public static void ParseStruct_SSvPlayerGhost( Dictionary< string, object> dictionary, string stName, ref SSvPlayerGhost target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvPlayerGhost();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvPlayerGhost_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Each element builds its own players array, so an N-element list calls
	/// ParseStructArray_SSvFriendData N times. Example: two ghosts with three players each produce
	/// two separate arrays of length 3.
	/// </summary>
	public static void ParseStructArray_SSvPlayerGhost( Dictionary< string, object> dictionary, string stName, ref SSvPlayerGhost[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvPlayerGhost[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvPlayerGhost();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvPlayerGhost_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for ghost entries. Every element at every row triggers its own nested players
	/// parse.
	/// </summary>
	public static void ParseStructArrayArray_SSvPlayerGhost( Dictionary< string, object> dictionary, string stName, ref SSvPlayerGhost[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvPlayerGhost[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvPlayerGhost[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvPlayerGhost();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvPlayerGhost_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads a gacha banner from plain ints and strings, three int arrays, a nested promotes list
	/// and two long values. The Core reads many keys, so a response lacking several of them can add
	/// several error lines for one banner.
	/// </summary>
	static void ParseStruct_SSvGachaBanner_Core( Dictionary< string, object> dictionary, ref SSvGachaBanner target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "gacha_id", ref target.gacha_id, ref stringBuilder);
		ParseInt( dictionary, "priority", ref target.priority, ref stringBuilder);
		ParseInt( dictionary, "cost_type", ref target.cost_type, ref stringBuilder);
		ParseInt( dictionary, "cost_stdid", ref target.cost_stdid, ref stringBuilder);
		ParseInt( dictionary, "cost_value", ref target.cost_value, ref stringBuilder);
		// disp_cost_type, disp_cost_stdid and disp_cost_value are read as three independent
		// arrays. Code that treats index i across them as one cost must compare their lengths
		// itself.
		ParseIntArray( dictionary, "disp_cost_type", ref target.disp_cost_type, ref stringBuilder);
		ParseIntArray( dictionary, "disp_cost_stdid", ref target.disp_cost_stdid, ref stringBuilder);
		ParseIntArray( dictionary, "disp_cost_value", ref target.disp_cost_value, ref stringBuilder);
		ParseInt( dictionary, "num", ref target.num, ref stringBuilder);
		ParseInt( dictionary, "is_noah", ref target.is_noah, ref stringBuilder);
		ParseString( dictionary, "banner_image1", ref target.banner_image1, ref stringBuilder);
		ParseString( dictionary, "banner_image2", ref target.banner_image2, ref stringBuilder);
		ParseString( dictionary, "title", ref target.title, ref stringBuilder);
		ParseString( dictionary, "cost_name", ref target.cost_name, ref stringBuilder);
		ParseString( dictionary, "info", ref target.info, ref stringBuilder);
		// promotes is parsed with the SSvGachaPromote array wrapper, which writes "convert error
		// promotes" to stringBuilder when the key is absent.
		ParseStructArray_SSvGachaPromote( dictionary, "promotes", ref target.promotes, ref stringBuilder);
		ParseInt( dictionary, "display_lineup", ref target.display_lineup, ref stringBuilder);
		ParseInt( dictionary, "continu_num", ref target.continu_num, ref stringBuilder);
		ParseInt( dictionary, "category_type", ref target.category_type, ref stringBuilder);
		ParseInt( dictionary, "category_kind", ref target.category_kind, ref stringBuilder);
		ParseInt( dictionary, "category_id", ref target.category_id, ref stringBuilder);
		ParseString( dictionary, "balloon", ref target.balloon, ref stringBuilder);
		// show_end_time is read as an int, while effective_from and effective_to below go through
		// ParseLong.
		ParseInt( dictionary, "show_end_time", ref target.show_end_time, ref stringBuilder);
		ParseLong( dictionary, "effective_from", ref target.effective_from, ref stringBuilder);
		ParseLong( dictionary, "effective_to", ref target.effective_to, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvGachaBanner. On success, the new banner's promotes array is
	/// also rebuilt from the nested list.
	/// </summary>
	public static void ParseStruct_SSvGachaBanner( Dictionary< string, object> dictionary, string stName, ref SSvGachaBanner target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvGachaBanner();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvGachaBanner_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Flat-array form for banners. Each banner's promote list is parsed during its own Core call.
	/// </summary>
	public static void ParseStructArray_SSvGachaBanner( Dictionary< string, object> dictionary, string stName, ref SSvGachaBanner[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvGachaBanner[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvGachaBanner();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvGachaBanner_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for banners, built row by row with the same index counters as the other jagged
	/// wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvGachaBanner( Dictionary< string, object> dictionary, string stName, ref SSvGachaBanner[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvGachaBanner[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvGachaBanner[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvGachaBanner();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvGachaBanner_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads one promote entry: an id, a bundle_name string, the weapon_sid, helmet_sid and
	/// armor_sid ints, and view_time.
	/// </summary>
	static void ParseStruct_SSvGachaPromote_Core( Dictionary< string, object> dictionary, ref SSvGachaPromote target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "id", ref target.id, ref stringBuilder);
		ParseString( dictionary, "bundle_name", ref target.bundle_name, ref stringBuilder);
		ParseInt( dictionary, "weapon_sid", ref target.weapon_sid, ref stringBuilder);
		ParseInt( dictionary, "helmet_sid", ref target.helmet_sid, ref stringBuilder);
		ParseInt( dictionary, "armor_sid", ref target.armor_sid, ref stringBuilder);
		ParseInt( dictionary, "view_time", ref target.view_time, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvGachaPromote, used when a response holds exactly one promote
	/// object under stName.
	/// </summary>
	public static void ParseStruct_SSvGachaPromote( Dictionary< string, object> dictionary, string stName, ref SSvGachaPromote target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvGachaPromote();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvGachaPromote_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reached from ParseStruct_SSvGachaBanner_Core, so for a list of banners one promote array is
	/// built per banner.
	/// </summary>
	public static void ParseStructArray_SSvGachaPromote( Dictionary< string, object> dictionary, string stName, ref SSvGachaPromote[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvGachaPromote[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvGachaPromote();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvGachaPromote_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for promote entries, with rows that may differ in length.
	/// </summary>
	public static void ParseStructArrayArray_SSvGachaPromote( Dictionary< string, object> dictionary, string stName, ref SSvGachaPromote[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvGachaPromote[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvGachaPromote[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvGachaPromote();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvGachaPromote_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads a gacha effect. reward is one nested object handed to ParseStruct_SSvRewardData with
	/// the key "reward", while time, type and file are read directly.
	/// </summary>
	static void ParseStruct_SSvGachaEffect_Core( Dictionary< string, object> dictionary, ref SSvGachaEffect target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "time", ref target.time, ref stringBuilder);
		ParseInt( dictionary, "type", ref target.type, ref stringBuilder);
		ParseString( dictionary, "file", ref target.file, ref stringBuilder);
		ParseStruct_SSvRewardData( dictionary, "reward", ref target.reward, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-object wrapper for SSvGachaEffect. A missing stName key leaves target as it was and
	/// skips the nested reward parse entirely.
	/// </summary>
	public static void ParseStruct_SSvGachaEffect( Dictionary< string, object> dictionary, string stName, ref SSvGachaEffect target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			target = new SSvGachaEffect();
			Dictionary< string, object> stDictionary = (Dictionary< string, object>)dictionary[ stName];
			ParseStruct_SSvGachaEffect_Core( stDictionary, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Flat array of effects. Each element makes its own ParseStruct_SSvRewardData call on that
	/// element's dictionary.
	/// </summary>
	public static void ParseStructArray_SSvGachaEffect( Dictionary< string, object> dictionary, string stName, ref SSvGachaEffect[] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> array = (List<object>)dictionary[ stName];
			target = new SSvGachaEffect[array.Count];
			int iIndex = 0;
			foreach ( object elem in array)
			{
				target[ iIndex] = new SSvGachaEffect();
				Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
				ParseStruct_SSvGachaEffect_Core( stDictionary, ref target[ iIndex], ref stringBuilder);
				++iIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Jagged form for effects. As in every jagged wrapper here, the outer array is assigned to
	/// target before any row is parsed.
	/// </summary>
	public static void ParseStructArrayArray_SSvGachaEffect( Dictionary< string, object> dictionary, string stName, ref SSvGachaEffect[][] target, ref StringBuilder stringBuilder)
	{
		if ( dictionary.ContainsKey( stName))
		{
			List<object> arrayArray = (List<object>)dictionary[ stName];
			target = new SSvGachaEffect[arrayArray.Count][];
			int iArrayIndex = 0;
			foreach ( object array in arrayArray)
			{
				List<object> arrayTmp = (List<object>)array;
				target[ iArrayIndex] = new SSvGachaEffect[arrayTmp.Count];
				int iIndex = 0;
				foreach ( object elem in arrayTmp)
				{
					target[ iArrayIndex][ iIndex] = new SSvGachaEffect();
					Dictionary< string, object> stDictionary = (Dictionary< string, object>)elem;
					ParseStruct_SSvGachaEffect_Core( stDictionary, ref target[ iArrayIndex][ iIndex], ref stringBuilder);
					++iIndex;
				}
				++iArrayIndex;
			}
		}
		else
		{
			stringBuilder.AppendLine( "convert error " + stName);
		}
	}
	
	/// <summary>
	/// Reads a skill definition, the largest record in this group, mixing ParseInt, ParseString and
	/// ParseFloat. The method is private, so its caller within ServerResponseParseHelper must pass
	/// the skill's own dictionary and an already allocated target, as the wrappers above do for
	/// other types.
	/// </summary>
	static void ParseStruct_SSvSkill_Core( Dictionary< string, object> dictionary, ref SSvSkill target, ref StringBuilder stringBuilder)
	{
		ParseInt( dictionary, "id", ref target.id, ref stringBuilder);
		ParseString( dictionary, "name", ref target.name, ref stringBuilder);
		ParseString( dictionary, "info", ref target.info, ref stringBuilder);
		ParseInt( dictionary, "icon", ref target.icon, ref stringBuilder);
		ParseInt( dictionary, "effect", ref target.effect, ref stringBuilder);
		ParseInt( dictionary, "effect2", ref target.effect2, ref stringBuilder);
		ParseInt( dictionary, "effect3", ref target.effect3, ref stringBuilder);
		ParseInt( dictionary, "text", ref target.text, ref stringBuilder);
		ParseInt( dictionary, "attr", ref target.attr, ref stringBuilder);
		ParseInt( dictionary, "power", ref target.power, ref stringBuilder);
		ParseInt( dictionary, "recast", ref target.recast, ref stringBuilder);
		ParseInt( dictionary, "type", ref target.type, ref stringBuilder);
		// range, offset, angle and delay switch to ParseFloat, as do data, data2 and data3 and the
		// three st_ keys below. The ints around them stay on ParseInt.
		ParseFloat( dictionary, "range", ref target.range, ref stringBuilder);
		ParseFloat( dictionary, "offset", ref target.offset, ref stringBuilder);
		ParseFloat( dictionary, "angle", ref target.angle, ref stringBuilder);
		ParseFloat( dictionary, "delay", ref target.delay, ref stringBuilder);
		ParseFloat( dictionary, "data", ref target.data, ref stringBuilder);
		ParseFloat( dictionary, "data2", ref target.data2, ref stringBuilder);
		ParseFloat( dictionary, "data3", ref target.data3, ref stringBuilder);
		// status sits between two runs of float reads and is read as an int.
		ParseInt( dictionary, "status", ref target.status, ref stringBuilder);
		ParseFloat( dictionary, "st_rate", ref target.st_rate, ref stringBuilder);
		ParseFloat( dictionary, "st_time", ref target.st_time, ref stringBuilder);
		ParseFloat( dictionary, "st_data", ref target.st_data, ref stringBuilder);
		ParseInt( dictionary, "attack", ref target.attack, ref stringBuilder);
		ParseInt( dictionary, "penetrable", ref target.penetrable, ref stringBuilder);
		ParseInt( dictionary, "vdelay", ref target.vdelay, ref stringBuilder);
		// vfile is the last key read. A key added here is filled for every caller of this Core
		// without changing any caller.
		ParseString( dictionary, "vfile", ref target.vfile, ref stringBuilder);
	}
}
