/*
 * Converts decoded server data into typed records and response objects: dictionaries keyed by
 * strings, with lists held as List<object>. Each record type has a private _Core method that fills
 * its fields from one dictionary, plus public wrappers. The wrappers look up a key and allocate a
 * single value, an array or an array of arrays, then run the _Core method on every element. When a
 * key is absent, a wrapper appends "convert error <key>" to the shared StringBuilder and leaves
 * its target as it was. The IEnumerator entry points fill a whole response one field per step and
 * yield null between steps, so the caller must keep stepping them.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;


/// <summary>
/// サーバー通信パースほぺーらぁ
/// </summary>
public partial class ServerResponseParseHelper
{

	/// <summary>
	/// Expects the key to hold a list of lists of dictionaries, and builds a jagged array that
	/// mirrors that nesting. For example, [[{a},{b}],[]] gives target.Length 2, target[0].Length 2
	/// and target[1].Length 0.
	/// </summary>
	public static void ParseStructArrayArray_SSvQuestEnd( Dictionary<string,object> dictionary, string stName, ref SSvQuestEnd[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			// The direct cast throws InvalidCastException if the value under the key is not a
			// List<object>, so a present key with the wrong shape stops parsing instead of being
			// logged.
			List<object> stList = (List<object>)dictionary[stName];
			// The outer array is sized from the list count before any element is read, so an empty
			// outer list yields a zero-length array rather than leaving the old target in place.
			target = new SSvQuestEnd[stList.Count][];
			int j = 0;
			// The foreach casts each outer entry to List<object>. A non-list entry throws, and a
			// null entry passes the cast but then fails on arrayObj.Count.
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvQuestEnd[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					// Each slot gets a new value before it is filled, so no data from an earlier
					// parse survives in the new jagged array.
					target[j][i] = new SSvQuestEnd();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					// Passing the array slot by ref makes the _Core writes land in the element
					// stored in the array, whether the element type is a value type or a reference
					// type.
					ParseStruct_SSvQuestEnd_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			// Only the message is recorded here. The target keeps whatever it held before the
			// call, so callers cannot tell a missing key from an unchanged value without reading
			// the builder.
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Reads two fields: "info" through ParseString and "end" through ParseLong, so end is held as
	/// a 64-bit value.
	/// </summary>
	private static void ParseStruct_SSvQuestExtInfo_Core( Dictionary<string,object> dictionary, ref SSvQuestExtInfo target, ref StringBuilder stringBuilder ){
		ParseString( dictionary, "info", ref target.info, ref stringBuilder );
		ParseLong( dictionary, "end", ref target.end, ref stringBuilder );
	}
	/// <summary>
	/// Single-record wrapper. The key must map to a nested dictionary, and that dictionary, not the
	/// outer one, is what _Core reads.
	/// </summary>
	public static void ParseStruct_SSvQuestExtInfo( Dictionary<string,object> dictionary, string stName, ref SSvQuestExtInfo target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			// The target is replaced before filling, so a reused variable starts from a default
			// value and does not mix old and new fields.
			target = new SSvQuestExtInfo();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvQuestExtInfo_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Flat-array wrapper. A key holding [{info,end},{info,end},{info,end}] produces a
	/// three-element array filled in list order.
	/// </summary>
	public static void ParseStructArray_SSvQuestExtInfo( Dictionary<string,object> dictionary, string stName, ref SSvQuestExtInfo[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestExtInfo[stList.Count];
			// i advances in step with the foreach, so element k of the list always lands in
			// target[k]; List<object> enumerates in index order.
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvQuestExtInfo();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvQuestExtInfo_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Same two-level walk as the other jagged wrappers. Each inner list is sized on its own, so
	/// rows may differ in length, e.g. [[x],[y,z]] gives lengths 1 and 2.
	/// </summary>
	public static void ParseStructArrayArray_SSvQuestExtInfo( Dictionary<string,object> dictionary, string stName, ref SSvQuestExtInfo[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestExtInfo[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvQuestExtInfo[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvQuestExtInfo();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvQuestExtInfo_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// All six bonus values, including exp and the three drop rates, are read through ParseString,
	/// so the record holds them as text and not as numbers.
	/// </summary>
	private static void ParseStruct_SSvQuestBonus_Core( Dictionary<string,object> dictionary, ref SSvQuestBonus target, ref StringBuilder stringBuilder ){
		ParseString( dictionary, "flora", ref target.flora, ref stringBuilder );
		ParseString( dictionary, "exp", ref target.exp, ref stringBuilder );
		ParseString( dictionary, "comp", ref target.comp, ref stringBuilder );
		ParseString( dictionary, "drop_r", ref target.drop_r, ref stringBuilder );
		ParseString( dictionary, "drop_sr", ref target.drop_sr, ref stringBuilder );
		ParseString( dictionary, "drop_ssr", ref target.drop_ssr, ref stringBuilder );
	}
	/// <summary>
	/// Looks up stName in the outer dictionary, then hands the nested dictionary to the _Core
	/// method above.
	/// </summary>
	public static void ParseStruct_SSvQuestBonus( Dictionary<string,object> dictionary, string stName, ref SSvQuestBonus target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvQuestBonus();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvQuestBonus_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// An empty list under the key gives a zero-length array rather than null, so callers can loop
	/// over the result without a null check when the key exists.
	/// </summary>
	public static void ParseStructArray_SSvQuestBonus( Dictionary<string,object> dictionary, string stName, ref SSvQuestBonus[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestBonus[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvQuestBonus();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvQuestBonus_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// If any inner element is not a dictionary, the cast throws partway through and leaves target
	/// holding a partly filled jagged array, because target was already replaced.
	/// </summary>
	public static void ParseStructArrayArray_SSvQuestBonus( Dictionary<string,object> dictionary, string stName, ref SSvQuestBonus[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestBonus[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvQuestBonus[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvQuestBonus();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvQuestBonus_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Mixes scalar fields with one nested record. is_locked is read as an int like the other
	/// flags, and reward_base is parsed from its own sub-dictionary.
	/// </summary>
	private static void ParseStruct_SSvQuestRewardBox_Core( Dictionary<string,object> dictionary, ref SSvQuestRewardBox target, ref StringBuilder stringBuilder ){
		ParseInt( dictionary, "kind", ref target.kind, ref stringBuilder );
		ParseInt( dictionary, "tbox_type", ref target.tbox_type, ref stringBuilder );
		ParseInt( dictionary, "is_locked", ref target.is_locked, ref stringBuilder );
		ParseInt( dictionary, "sp_icon", ref target.sp_icon, ref stringBuilder );
		ParseString( dictionary, "sp_title", ref target.sp_title, ref stringBuilder );
		ParseInt( dictionary, "item_boost", ref target.item_boost, ref stringBuilder );
		// Uses the keyed single-record wrapper on this box's dictionary, so a missing
		// "reward_base" adds one error line and leaves target.reward_base untouched, while the
		// earlier fields stay parsed.
		ParseStruct_SSvRewardData( dictionary, "reward_base", ref target.reward_base, ref stringBuilder );
	}
	/// <summary>
	/// The key's value must itself be a dictionary that contains the box fields, including the
	/// nested "reward_base" dictionary.
	/// </summary>
	public static void ParseStruct_SSvQuestRewardBox( Dictionary<string,object> dictionary, string stName, ref SSvQuestRewardBox target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvQuestRewardBox();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvQuestRewardBox_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Each box in the list is parsed with its own nested reward_base, so n boxes cause n nested
	/// lookups, and any missing entries each add their own error line.
	/// </summary>
	public static void ParseStructArray_SSvQuestRewardBox( Dictionary<string,object> dictionary, string stName, ref SSvQuestRewardBox[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestRewardBox[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvQuestRewardBox();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvQuestRewardBox_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Jagged form for boxes. Every inner element goes through the same _Core, so nested
	/// reward_base errors from all rows collect in the one builder.
	/// </summary>
	public static void ParseStructArrayArray_SSvQuestRewardBox( Dictionary<string,object> dictionary, string stName, ref SSvQuestRewardBox[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestRewardBox[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvQuestRewardBox[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvQuestRewardBox();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvQuestRewardBox_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Reads two id and name pairs, one per slot, plus a shared "info" string. The ids are ints and
	/// the names are strings.
	/// </summary>
	private static void ParseStruct_SSvQuestXlink_Core( Dictionary<string,object> dictionary, ref SSvQuestXlink target, ref StringBuilder stringBuilder ){
		ParseInt( dictionary, "spirit1_stdid", ref target.spirit1_stdid, ref stringBuilder );
		ParseString( dictionary, "spirit1_name", ref target.spirit1_name, ref stringBuilder );
		ParseInt( dictionary, "spirit2_stdid", ref target.spirit2_stdid, ref stringBuilder );
		ParseString( dictionary, "spirit2_name", ref target.spirit2_name, ref stringBuilder );
		ParseString( dictionary, "info", ref target.info, ref stringBuilder );
	}
	/// <summary>
	/// Replaces target and fills it from the nested dictionary under stName, so a present but empty
	/// dictionary yields a default-filled record.
	/// </summary>
	public static void ParseStruct_SSvQuestXlink( Dictionary<string,object> dictionary, string stName, ref SSvQuestXlink target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvQuestXlink();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvQuestXlink_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// List order is kept: the second dictionary in the list fills target[1].
	/// </summary>
	public static void ParseStructArray_SSvQuestXlink( Dictionary<string,object> dictionary, string stName, ref SSvQuestXlink[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestXlink[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvQuestXlink();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvQuestXlink_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// The inner lists must be List&lt;object&gt; exactly, because the foreach performs an explicit
	/// cast on each outer entry.
	/// </summary>
	public static void ParseStructArrayArray_SSvQuestXlink( Dictionary<string,object> dictionary, string stName, ref SSvQuestXlink[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvQuestXlink[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvQuestXlink[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvQuestXlink();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvQuestXlink_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Top of a three-level chain: shop data holds an array of item data, and each item data holds
	/// an array of item info. One call here therefore fills the whole tree below it.
	/// </summary>
	private static void ParseStruct_SSvShopData_Core( Dictionary<string,object> dictionary, ref SSvShopData target, ref StringBuilder stringBuilder ){
		ParseString( dictionary, "title", ref target.title, ref stringBuilder );
		ParseString( dictionary, "pay_name", ref target.pay_name, ref stringBuilder );
		ParseInt( dictionary, "pay_std_id", ref target.pay_std_id, ref stringBuilder );
		// Reads "item_data_list" from this shop's dictionary with the flat-array wrapper. If that
		// key is absent, the list field is left unchanged and one error line is added.
		ParseStructArray_SSvShopItemData( dictionary, "item_data_list", ref target.item_data_list, ref stringBuilder );
	}
	/// <summary>
	/// The key must hold one shop dictionary. Its nested item lists are allocated fresh by the
	/// array wrappers that _Core calls.
	/// </summary>
	public static void ParseStruct_SSvShopData( Dictionary<string,object> dictionary, string stName, ref SSvShopData target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvShopData();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvShopData_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// For a list of two shops with three items each, this allocates the shop array, then two item
	/// arrays of length 3, each filled through the nested chain.
	/// </summary>
	public static void ParseStructArray_SSvShopData( Dictionary<string,object> dictionary, string stName, ref SSvShopData[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopData[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvShopData();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvShopData_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Parses rows of shops. Every shop in every row still walks its own item and item-info lists,
	/// so the work grows with the total number of nested entries.
	/// </summary>
	public static void ParseStructArrayArray_SSvShopData( Dictionary<string,object> dictionary, string stName, ref SSvShopData[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopData[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvShopData[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvShopData();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvShopData_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Fills one shop entry field by field. Most values are ints or strings, the two time fields
	/// are longs, and "item_info_list" is a nested array.
	/// </summary>
	private static void ParseStruct_SSvShopItemData_Core( Dictionary<string,object> dictionary, ref SSvShopItemData target, ref StringBuilder stringBuilder ){
		ParseInt( dictionary, "uniq_id", ref target.uniq_id, ref stringBuilder );
		ParseInt( dictionary, "display_type", ref target.display_type, ref stringBuilder );
		ParseInt( dictionary, "priority", ref target.priority, ref stringBuilder );
		ParseString( dictionary, "title", ref target.title, ref stringBuilder );
		ParseString( dictionary, "info", ref target.info, ref stringBuilder );
		ParseString( dictionary, "message", ref target.message, ref stringBuilder );
		ParseString( dictionary, "conf_mes", ref target.conf_mes, ref stringBuilder );
		ParseString( dictionary, "err_mes", ref target.err_mes, ref stringBuilder );
		ParseString( dictionary, "pay_name", ref target.pay_name, ref stringBuilder );
		ParseInt( dictionary, "pay_std_id", ref target.pay_std_id, ref stringBuilder );
		ParseInt( dictionary, "pay_num", ref target.pay_num, ref stringBuilder );
		ParseInt( dictionary, "has_num", ref target.has_num, ref stringBuilder );
		ParseInt( dictionary, "trade_max", ref target.trade_max, ref stringBuilder );
		// start_time and end_time go through ParseLong, not ParseInt, so values above the int
		// range are kept.
		ParseLong( dictionary, "start_time", ref target.start_time, ref stringBuilder );
		ParseLong( dictionary, "end_time", ref target.end_time, ref stringBuilder );
		ParseString( dictionary, "file_banner", ref target.file_banner, ref stringBuilder );
		// The nested info list is parsed before "is_gray_out", so if a malformed info entry
		// throws, the is_gray_out field is never reached.
		ParseStructArray_SSvShopItemInfo( dictionary, "item_info_list", ref target.item_info_list, ref stringBuilder );
		ParseInt( dictionary, "is_gray_out", ref target.is_gray_out, ref stringBuilder );
	}
	/// <summary>
	/// Single-item wrapper. The target is replaced first, so its item_info_list comes only from
	/// this dictionary.
	/// </summary>
	public static void ParseStruct_SSvShopItemData( Dictionary<string,object> dictionary, string stName, ref SSvShopItemData target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvShopItemData();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvShopItemData_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Called by the shop _Core method with "item_data_list" as the key, and usable directly for
	/// any key that holds item dictionaries.
	/// </summary>
	public static void ParseStructArray_SSvShopItemData( Dictionary<string,object> dictionary, string stName, ref SSvShopItemData[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopItemData[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvShopItemData();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvShopItemData_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Jagged variant. Each element still parses its own item_info_list through the flat-array
	/// wrapper.
	/// </summary>
	public static void ParseStructArrayArray_SSvShopItemData( Dictionary<string,object> dictionary, string stName, ref SSvShopItemData[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopItemData[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvShopItemData[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvShopItemData();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvShopItemData_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Leaf of the shop chain: two ints, "std_id" and "num", and no further nesting.
	/// </summary>
	private static void ParseStruct_SSvShopItemInfo_Core( Dictionary<string,object> dictionary, ref SSvShopItemInfo target, ref StringBuilder stringBuilder ){
		ParseInt( dictionary, "std_id", ref target.std_id, ref stringBuilder );
		ParseInt( dictionary, "num", ref target.num, ref stringBuilder );
	}
	/// <summary>
	/// The nested dictionary must exist under stName. Inside it, a missing "std_id" or "num" is
	/// left to ParseInt.
	/// </summary>
	public static void ParseStruct_SSvShopItemInfo( Dictionary<string,object> dictionary, string stName, ref SSvShopItemInfo target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvShopItemInfo();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvShopItemInfo_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Called from the item-data _Core method with "item_info_list". For
	/// [{std_id,num},{std_id,num}] it yields a two-element array.
	/// </summary>
	public static void ParseStructArray_SSvShopItemInfo( Dictionary<string,object> dictionary, string stName, ref SSvShopItemInfo[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopItemInfo[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvShopItemInfo();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvShopItemInfo_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Builds a jagged array of info pairs. Both the outer and the inner lists must be present and
	/// list-typed.
	/// </summary>
	public static void ParseStructArrayArray_SSvShopItemInfo( Dictionary<string,object> dictionary, string stName, ref SSvShopItemInfo[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvShopItemInfo[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvShopItemInfo[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvShopItemInfo();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvShopItemInfo_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}


	/// <summary>
	/// Two int fields, "tag" and "val", read from one dictionary.
	/// </summary>
	private static void ParseStruct_SSvTutorialFlag_Core( Dictionary<string,object> dictionary, ref SSvTutorialFlag target, ref StringBuilder stringBuilder ){
		ParseInt( dictionary, "tag", ref target.tag, ref stringBuilder );
		ParseInt( dictionary, "val", ref target.val, ref stringBuilder );
	}
	/// <summary>
	/// Missing key: no allocation happens, so target keeps its previous value and one error line is
	/// added.
	/// </summary>
	public static void ParseStruct_SSvTutorialFlag( Dictionary<string,object> dictionary, string stName, ref SSvTutorialFlag target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			target = new SSvTutorialFlag();
			Dictionary<string, object> stDic = (Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvTutorialFlag_Core( stDic, ref target, ref stringBuilder );
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Builds one record per list entry in order, so duplicate tags in the data become separate
	/// elements; nothing here merges them.
	/// </summary>
	public static void ParseStructArray_SSvTutorialFlag( Dictionary<string,object> dictionary, string stName, ref SSvTutorialFlag[] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvTutorialFlag[stList.Count];
			int i = 0;
			foreach(object obj in stList){
				target[i] = new SSvTutorialFlag();
				Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
				ParseStruct_SSvTutorialFlag_Core( stDic, ref target[i], ref stringBuilder );
				++i;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}

	/// <summary>
	/// Same jagged pattern. An empty inner list gives a zero-length row, not null.
	/// </summary>
	public static void ParseStructArrayArray_SSvTutorialFlag( Dictionary<string,object> dictionary, string stName, ref SSvTutorialFlag[][] target, ref StringBuilder stringBuilder ){
		if(dictionary.ContainsKey(stName)){
			List<object> stList = (List<object>)dictionary[stName];
			target = new SSvTutorialFlag[stList.Count][];
			int j = 0;
			foreach(List<object> arrayObj in stList){
				target[j] = new SSvTutorialFlag[arrayObj.Count];
				int i = 0;
				foreach( object obj in arrayObj ){
					target[j][i] = new SSvTutorialFlag();
					Dictionary<string, object> stDic = (Dictionary<string,object>)obj;
					ParseStruct_SSvTutorialFlag_Core( stDic, ref target[j][i], ref stringBuilder );
					++i;
				}
				++j;
			}
		}else{
			stringBuilder.AppendLine( "convert error " + stName );
		}
	}




	
	/// <summary>
	/// The iterator body runs only when the caller calls MoveNext, so creating the enumerator
	/// parses nothing. The first MoveNext fills the shared base fields, and the second fills
	/// actor_list.
	/// </summary>
	public static IEnumerator ParseClass_ActorListResponse( Dictionary<string,object> dictionary, ActorListResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		// The common response fields are parsed first, and before any type-specific field, using
		// the same dictionary as every later step.
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		// Yielding after each field lets the caller spread the work over several steps. If the
		// caller stops early, the later fields stay unparsed.
		yield return null;
		// The errors from the base step and from this list share one local builder, because the
		// same builder is passed by ref to each call.
		ParseStructArray_SSvActorDetail( dictionary, "actor_list", ref target.actor_list, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Yields after the base step and after each of the 11 int fields, 12 yields in all. The caller
	/// therefore sees MoveNext return true 12 times before it returns false, with orb_lv filled by
	/// the 12th call.
	/// </summary>
	public static IEnumerator ParseClass_ActorModelResponse( Dictionary<string,object> dictionary, ActorModelResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "gender", ref target.gender, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "skin", ref target.skin, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "face", ref target.face, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "eye", ref target.eye, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "hair", ref target.hair, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "hair_color", ref target.hair_color, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "armor", ref target.armor, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "weapon", ref target.weapon, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "helm", ref target.helm, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "orb", ref target.orb, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "orb_lv", ref target.orb_lv, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Two steps: the base fields, then the nested "current_actor" record through the single-record
	/// wrapper.
	/// </summary>
	public static IEnumerator ParseClass_CurrentActorResponse( Dictionary<string,object> dictionary, CurrentActorResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStruct_SSvActor( dictionary, "current_actor", ref target.current_actor, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Like the current-actor case, but reads the "edit_actor" dictionary into target.edit_actor. A
	/// missing key leaves that field as it was.
	/// </summary>
	public static IEnumerator ParseClass_EditActorResponse( Dictionary<string,object> dictionary, EditActorResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStruct_SSvEditActor( dictionary, "edit_actor", ref target.edit_actor, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Reads "new_actor" as one nested record after the base fields, so the full parse takes two
	/// MoveNext calls before completion.
	/// </summary>
	public static IEnumerator ParseClass_RegistActorResponse( Dictionary<string,object> dictionary, RegistActorResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStruct_SSvNewActor( dictionary, "new_actor", ref target.new_actor, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// "adv_data_list" must be a list of dictionaries. An empty list gives a zero-length array.
	/// </summary>
	public static IEnumerator ParseClass_AdvDataResponse( Dictionary<string,object> dictionary, AdvDataResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStructArray_SSvAdvData( dictionary, "adv_data_list", ref target.adv_data_list, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Parses the same "node_list" shape as the view response below, into this response type's own
	/// field.
	/// </summary>
	public static IEnumerator ParseClass_AdvHomeViewEventResponse( Dictionary<string,object> dictionary, AdvHomeViewEventResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStructArray_SSvStoryTopNode( dictionary, "node_list", ref target.node_list, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Same two steps as the home-view parser. Only the target type differs.
	/// </summary>
	public static IEnumerator ParseClass_AdvViewResponse( Dictionary<string,object> dictionary, AdvViewResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseStructArray_SSvStoryTopNode( dictionary, "node_list", ref target.node_list, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// is_success is read as an int, not a bool, after the base fields.
	/// </summary>
	public static IEnumerator ParseClass_AdvViewCheckResponse( Dictionary<string,object> dictionary, AdvViewCheckResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "is_success", ref target.is_success, ref stringBuilder );
		yield return null;
	}

	/// <summary>
	/// Same layout as the check response: the base fields, then the int "is_success", each followed
	/// by one yield.
	/// </summary>
	public static IEnumerator ParseClass_AdvViewEndResponse( Dictionary<string,object> dictionary, AdvViewEndResponse target ){
		StringBuilder stringBuilder = new StringBuilder();
		ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
		yield return null;
		ParseInt( dictionary, "is_success", ref target.is_success, ref stringBuilder );
		yield return null;
	}
}
