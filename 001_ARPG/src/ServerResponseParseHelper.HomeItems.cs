/*
 * Turns trees of Dictionary<string, object> and List<object> into typed server values. Each type
 * gets a private Core method that copies named keys into fields through the ParseInt, ParseString,
 * ParseLong and nested ParseStruct helpers. Public single, array and array-of-arrays wrappers look
 * up one key, allocate the target, and hand each inner dictionary to Core. Nested members are read
 * by calling another type's wrapper on the same dictionary, so parsing recurses down the tree. One
 * StringBuilder is threaded by ref through every call and collects a "convert error" line for each
 * missing key. A value of the wrong shape throws InvalidCastException instead of being logged.
 */
using System.Text;
using System.Collections.Generic;

//生成ソース
public partial class ServerResponseParseHelper
{
	#region SSvHomeBadge
	/// <summary>
	/// Reads a list of lists under stName into a jagged array. Each row keeps its own length:
	/// [[{...},{...}],[]] gives target.Length 2, target[0].Length 2 and target[1].Length 0.
	/// </summary>
	public static void ParseStructArrayArray_SSvHomeBadge(Dictionary<string, object> dictionary, string stName, ref SSvHomeBadge[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		// Only the key's presence is checked. A key that is present but holds null reaches the
		// cast below and yields a null list, so the Count access throws instead of logging an
		// error.
		if(dictionary.ContainsKey(stName))
		{
			// The explicit cast requires exactly List<object>. Any other list or array type throws
			// InvalidCastException, and nothing is appended to stringBuilder.
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvHomeBadge[infoList.Count][];
			int _i = 0;
			// A foreach with a typed iteration variable casts each element. A row that is not a
			// List<object> throws partway through, leaving target partly filled with null rows
			// after it.
			foreach(List<object> item0 in infoList)
			{
				// Each row is sized from its own inner Count, so _j stays within bounds for every
				// element of that row.
				target[_i] = new SSvHomeBadge[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					// The element is constructed before Core runs, so Core always writes into a
					// fresh value. Any key Core does not find leaves the field as the constructor
					// set it.
					target[_i][_j] = new SSvHomeBadge();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					// Passing the array element by ref lets Core write its fields directly into
					// the slot, whether the type is a struct or a class.
					ParseStruct_SSvHomeBadge_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			// Only the bare key name is logged, not its path. A missing key in a nested object
			// cannot be told apart from the same key missing at the top level.
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvHomeBalloon
	/// <summary>
	/// Copies eight keys into a balloon value in a fixed order. "time" is read as int while
	/// "start_time" and "end_time" are read as long. Core itself does no presence check: how each
	/// missing key is handled is left to the field helpers.
	/// </summary>
	private static void ParseStruct_SSvHomeBalloon_Core(Dictionary<string, object> dictionary, ref SSvHomeBalloon target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "is_black", ref target.is_black, ref stringBuilder);
		ParseString(dictionary, "title", ref target.title, ref stringBuilder);
		ParseString(dictionary, "file", ref target.file, ref stringBuilder);
		ParseInt(dictionary, "time", ref target.time, ref stringBuilder);
		ParseLong(dictionary, "start_time", ref target.start_time, ref stringBuilder);
		ParseLong(dictionary, "end_time", ref target.end_time, ref stringBuilder);
	}

	/// <summary>
	/// Looks up stName, treats its value as the balloon's own dictionary, and fills target from it.
	/// target is replaced only when the key exists.
	/// </summary>
	public static void ParseStruct_SSvHomeBalloon(Dictionary<string, object> dictionary, string stName, ref SSvHomeBalloon target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			// target is reset before filling, so fields from a previous value passed in by ref
			// cannot survive into the result.
			target = new SSvHomeBalloon();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvHomeBalloon_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			// If the key is missing, target keeps whatever the caller passed, which may be null or
			// a default, and the caller learns of it only through stringBuilder.
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Reads a list of balloon dictionaries. An empty list gives a zero-length array, not null. A
	/// missing key leaves target untouched.
	/// </summary>
	public static void ParseStructArray_SSvHomeBalloon(Dictionary<string, object> dictionary, string stName, ref SSvHomeBalloon[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			// The array length comes from infoList.Count, and _i advances once per element, so
			// indexes run from 0 to Count-1 with no resizing.
			target = new SSvHomeBalloon[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvHomeBalloon();
				// Each element must be a Dictionary<string, object>. Any other type throws, and a
				// null element becomes a null dic that is passed on to Core.
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvHomeBalloon_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Same two-level walk as the badge version, but builds SSvHomeBalloon rows. Rows may differ in
	/// length, and an empty outer list yields a zero-length outer array.
	/// </summary>
	public static void ParseStructArrayArray_SSvHomeBalloon(Dictionary<string, object> dictionary, string stName, ref SSvHomeBalloon[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvHomeBalloon[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvHomeBalloon[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvHomeBalloon();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvHomeBalloon_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvCpResult
	/// <summary>
	/// Reads three int counters under "add_cp_buy", "add_cp_free" and "total_cp". Each is taken as
	/// given: no sum or cross-check is done here.
	/// </summary>
	private static void ParseStruct_SSvCpResult_Core(Dictionary<string, object> dictionary, ref SSvCpResult target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "add_cp_buy", ref target.add_cp_buy, ref stringBuilder);
		ParseInt(dictionary, "add_cp_free", ref target.add_cp_free, ref stringBuilder);
		ParseInt(dictionary, "total_cp", ref target.total_cp, ref stringBuilder);
	}

	/// <summary>
	/// Fills a single CP result from the dictionary at stName. The same SSvCpResult Core is shared
	/// with the array and jagged wrappers below, so a field added there is picked up by all three.
	/// </summary>
	public static void ParseStruct_SSvCpResult(Dictionary<string, object> dictionary, string stName, ref SSvCpResult target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvCpResult();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvCpResult_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array form of the CP result reader. Element order in target follows the order of the server
	/// list.
	/// </summary>
	public static void ParseStructArray_SSvCpResult(Dictionary<string, object> dictionary, string stName, ref SSvCpResult[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpResult[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvCpResult();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvCpResult_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form of the CP result reader. Both the outer array and each row are allocated from
	/// their list counts before any element is filled.
	/// </summary>
	public static void ParseStructArrayArray_SSvCpResult(Dictionary<string, object> dictionary, string stName, ref SSvCpResult[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpResult[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvCpResult[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvCpResult();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvCpResult_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvCpPrizepackPresent
	/// <summary>
	/// Reads "event_type" as int, "message" as string and "end" as long. These three fields make up
	/// one entry of a product's present list.
	/// </summary>
	private static void ParseStruct_SSvCpPrizepackPresent_Core(Dictionary<string, object> dictionary, ref SSvCpPrizepackPresent target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "event_type", ref target.event_type, ref stringBuilder);
		ParseString(dictionary, "message", ref target.message, ref stringBuilder);
		ParseLong(dictionary, "end", ref target.end, ref stringBuilder);
	}

	/// <summary>
	/// Single-value reader for a present entry, following the same replace-then-fill steps as the
	/// other single wrappers.
	/// </summary>
	public static void ParseStruct_SSvCpPrizepackPresent(Dictionary<string, object> dictionary, string stName, ref SSvCpPrizepackPresent target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvCpPrizepackPresent();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvCpPrizepackPresent_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// This array reader is also called by the SSvCpProduct Core for each product's
	/// "prizepack_present_list", so its missing-key error line names that key.
	/// </summary>
	public static void ParseStructArray_SSvCpPrizepackPresent(Dictionary<string, object> dictionary, string stName, ref SSvCpPrizepackPresent[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpPrizepackPresent[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvCpPrizepackPresent();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvCpPrizepackPresent_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged reader for present entries, built row by row from nested lists.
	/// </summary>
	public static void ParseStructArrayArray_SSvCpPrizepackPresent(Dictionary<string, object> dictionary, string stName, ref SSvCpPrizepackPresent[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpPrizepackPresent[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvCpPrizepackPresent[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvCpPrizepackPresent();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvCpPrizepackPresent_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvCpProduct
	/// <summary>
	/// Reads product fields and then its nested present list from the same product dictionary. The
	/// price and both CP amounts are ints, while "product_id" is a string.
	/// </summary>
	private static void ParseStruct_SSvCpProduct_Core(Dictionary<string, object> dictionary, ref SSvCpProduct target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseString(dictionary, "product_id", ref target.product_id, ref stringBuilder);
		ParseString(dictionary, "item_name", ref target.item_name, ref stringBuilder);
		ParseInt(dictionary, "price", ref target.price, ref stringBuilder);
		ParseInt(dictionary, "add_cp_buy", ref target.add_cp_buy, ref stringBuilder);
		ParseInt(dictionary, "add_cp_free", ref target.add_cp_free, ref stringBuilder);
		ParseInt(dictionary, "group_id", ref target.group_id, ref stringBuilder);
		// The nested list is found by key inside this product's dictionary. When the key is
		// missing, "convert error prizepack_present_list" is logged and the field keeps the value
		// the new product had.
		ParseStructArray_SSvCpPrizepackPresent(dictionary, "prizepack_present_list", ref target.prizepack_present_list, ref stringBuilder);
	}

	/// <summary>
	/// Single product reader. It runs the nested list parse as part of Core, so one call can add
	/// several error lines.
	/// </summary>
	public static void ParseStruct_SSvCpProduct(Dictionary<string, object> dictionary, string stName, ref SSvCpProduct target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvCpProduct();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvCpProduct_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of products. Each element gets its own present array; one product's missing list does
	/// not stop the next product from being parsed.
	/// </summary>
	public static void ParseStructArray_SSvCpProduct(Dictionary<string, object> dictionary, string stName, ref SSvCpProduct[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpProduct[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvCpProduct();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvCpProduct_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged product reader. A nested present list inside any element is parsed through the same
	/// recursive path as the flat array.
	/// </summary>
	public static void ParseStructArrayArray_SSvCpProduct(Dictionary<string, object> dictionary, string stName, ref SSvCpProduct[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvCpProduct[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvCpProduct[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvCpProduct();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvCpProduct_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvMaterialLocality
	/// <summary>
	/// Reads four keys. "action_value" is a string even though "action" is an int, so any numeric
	/// action data arrives as text.
	/// </summary>
	private static void ParseStruct_SSvMaterialLocality_Core(Dictionary<string, object> dictionary, ref SSvMaterialLocality target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "is_active", ref target.is_active, ref stringBuilder);
		ParseInt(dictionary, "action", ref target.action, ref stringBuilder);
		ParseString(dictionary, "action_value", ref target.action_value, ref stringBuilder);
		ParseString(dictionary, "label", ref target.label, ref stringBuilder);
	}

	public static void ParseStruct_SSvMaterialLocality(Dictionary<string, object> dictionary, string stName, ref SSvMaterialLocality target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvMaterialLocality();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvMaterialLocality_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// This array reader also serves the SSvItemData Core for its "locality" key.
	/// </summary>
	public static void ParseStructArray_SSvMaterialLocality(Dictionary<string, object> dictionary, string stName, ref SSvMaterialLocality[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvMaterialLocality[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvMaterialLocality();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvMaterialLocality_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged reader for locality entries, built one row per inner list.
	/// </summary>
	public static void ParseStructArrayArray_SSvMaterialLocality(Dictionary<string, object> dictionary, string stName, ref SSvMaterialLocality[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvMaterialLocality[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvMaterialLocality[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvMaterialLocality();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvMaterialLocality_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvItemData
	/// <summary>
	/// Reads eight scalar item fields, then the nested locality list. The scalar values are copied
	/// without any range checks.
	/// </summary>
	private static void ParseStruct_SSvItemData_Core(Dictionary<string, object> dictionary, ref SSvItemData target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "std_id", ref target.std_id, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt(dictionary, "nb_equip", ref target.nb_equip, ref stringBuilder);
		ParseString(dictionary, "flavor_text", ref target.flavor_text, ref stringBuilder);
		ParseInt(dictionary, "rarity", ref target.rarity, ref stringBuilder);
		ParseInt(dictionary, "price", ref target.price, ref stringBuilder);
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "num", ref target.num, ref stringBuilder);
		// A missing "locality" logs "convert error locality" and leaves the field as constructed.
		// An empty list yields a zero-length array.
		ParseStructArray_SSvMaterialLocality(dictionary, "locality", ref target.locality, ref stringBuilder);
	}

	/// <summary>
	/// Single item reader. The SSvBaseInfo Core calls it with key "item", so an item is always
	/// looked up inside a base info.
	/// </summary>
	public static void ParseStruct_SSvItemData(Dictionary<string, object> dictionary, string stName, ref SSvItemData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvItemData();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvItemData_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of items. Each item's locality list is parsed recursively before the loop moves on to
	/// the next item.
	/// </summary>
	public static void ParseStructArray_SSvItemData(Dictionary<string, object> dictionary, string stName, ref SSvItemData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvItemData[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvItemData();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvItemData_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged item reader. It allocates one row per inner list and one item per dictionary, each
	/// with its own nested localities.
	/// </summary>
	public static void ParseStructArrayArray_SSvItemData(Dictionary<string, object> dictionary, string stName, ref SSvItemData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvItemData[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvItemData[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvItemData();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvItemData_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvBaseInfo
	/// <summary>
	/// All three sub-objects are looked up whatever "type" holds. If the dictionary has "type" and
	/// "item" but no "status", ParseStruct_SSvStatusData logs "convert error status" and
	/// target.status keeps its constructed value.
	/// </summary>
	private static void ParseStruct_SSvBaseInfo_Core(Dictionary<string, object> dictionary, ref SSvBaseInfo target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseStruct_SSvCardData(dictionary, "card", ref target.card, ref stringBuilder);
		ParseStruct_SSvItemData(dictionary, "item", ref target.item, ref stringBuilder);
		ParseStruct_SSvStatusData(dictionary, "status", ref target.status, ref stringBuilder);
	}

	/// <summary>
	/// Single base info reader. One call reaches the SSvCardData, SSvItemData and SSvStatusData
	/// readers, and every missing key among them is logged to the same builder.
	/// </summary>
	public static void ParseStruct_SSvBaseInfo(Dictionary<string, object> dictionary, string stName, ref SSvBaseInfo target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvBaseInfo();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvBaseInfo_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of base infos. A missing key in any element adds its own line, so one response can log
	/// the same key name several times.
	/// </summary>
	public static void ParseStructArray_SSvBaseInfo(Dictionary<string, object> dictionary, string stName, ref SSvBaseInfo[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvBaseInfo[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvBaseInfo();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvBaseInfo_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged base info reader. It follows the same row-then-element allocation as the other jagged
	/// wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvBaseInfo(Dictionary<string, object> dictionary, string stName, ref SSvBaseInfo[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvBaseInfo[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvBaseInfo[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvBaseInfo();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvBaseInfo_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvStatusData
	/// <summary>
	/// Reads an int id and two strings. The same type is filled both on its own and as the "status"
	/// member of SSvBaseInfo.
	/// </summary>
	private static void ParseStruct_SSvStatusData_Core(Dictionary<string, object> dictionary, ref SSvStatusData target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "std_id", ref target.std_id, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseString(dictionary, "info", ref target.info, ref stringBuilder);
	}

	/// <summary>
	/// Single status reader. When it is called from the SSvBaseInfo Core, stName is "status".
	/// </summary>
	public static void ParseStruct_SSvStatusData(Dictionary<string, object> dictionary, string stName, ref SSvStatusData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvStatusData();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvStatusData_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of status values, one per dictionary, in list order.
	/// </summary>
	public static void ParseStructArray_SSvStatusData(Dictionary<string, object> dictionary, string stName, ref SSvStatusData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvStatusData[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvStatusData();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvStatusData_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged status reader.
	/// </summary>
	public static void ParseStructArrayArray_SSvStatusData(Dictionary<string, object> dictionary, string stName, ref SSvStatusData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvStatusData[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvStatusData[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvStatusData();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvStatusData_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvLineFriendData
	/// <summary>
	/// Reads two ids as strings, one int status value, two long timestamps, a nested friend record,
	/// two int rewards and two reward lists. Both lists use the same element reader, so the error
	/// line shows which key was missing.
	/// </summary>
	private static void ParseStruct_SSvLineFriendData_Core(Dictionary<string, object> dictionary, ref SSvLineFriendData target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseString(dictionary, "mid", ref target.mid, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseInt(dictionary, "stat", ref target.stat, ref stringBuilder);
		ParseLong(dictionary, "goodjob_ts", ref target.goodjob_ts, ref stringBuilder);
		ParseLong(dictionary, "comeback_ts", ref target.comeback_ts, ref stringBuilder);
		// The friend record is a nested dictionary under "friend_base". It is parsed by the
		// SSvFriendData reader with the same shared error builder.
		ParseStruct_SSvFriendData(dictionary, "friend_base", ref target.friend_base, ref stringBuilder);
		ParseInt(dictionary, "goodjob_reward", ref target.goodjob_reward, ref stringBuilder);
		ParseInt(dictionary, "comeback_reward", ref target.comeback_reward, ref stringBuilder);
		// Each reward list is read independently. A missing "goodjob_reward_list" does not affect
		// parsing of "comeback_reward_list".
		ParseStructArray_SSvRewardView(dictionary, "goodjob_reward_list", ref target.goodjob_reward_list, ref stringBuilder);
		ParseStructArray_SSvRewardView(dictionary, "comeback_reward_list", ref target.comeback_reward_list, ref stringBuilder);
	}

	/// <summary>
	/// Single friend reader. One call can fan out into the friend record and both reward lists.
	/// </summary>
	public static void ParseStruct_SSvLineFriendData(Dictionary<string, object> dictionary, string stName, ref SSvLineFriendData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvLineFriendData();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvLineFriendData_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of friend entries. Each entry repeats the nested friend and reward-list parsing.
	/// </summary>
	public static void ParseStructArray_SSvLineFriendData(Dictionary<string, object> dictionary, string stName, ref SSvLineFriendData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvLineFriendData[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvLineFriendData();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvLineFriendData_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged friend reader. The nested parsing runs once for every element of every row.
	/// </summary>
	public static void ParseStructArrayArray_SSvLineFriendData(Dictionary<string, object> dictionary, string stName, ref SSvLineFriendData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvLineFriendData[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvLineFriendData[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvLineFriendData();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvLineFriendData_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
#region SSvLineReward
	/// <summary>
	/// Reads five reward fields. "every" is an int, and its meaning is not used here.
	/// </summary>
	private static void ParseStruct_SSvLineReward_Core(Dictionary<string, object> dictionary, ref SSvLineReward target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "invitation_num", ref target.invitation_num, ref stringBuilder);
		ParseString(dictionary, "message", ref target.message, ref stringBuilder);
		ParseInt(dictionary, "item_id", ref target.item_id, ref stringBuilder);
		ParseString(dictionary, "item_name", ref target.item_name, ref stringBuilder);
		ParseInt(dictionary, "every", ref target.every, ref stringBuilder);
	}

	/// <summary>
	/// Single reward reader, with the same replace-then-fill steps as the other single wrappers.
	/// </summary>
	public static void ParseStruct_SSvLineReward(Dictionary<string, object> dictionary, string stName, ref SSvLineReward target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvLineReward();
			Dictionary<string, object> dic = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvLineReward_Core(dic, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array of rewards, each filled from its own dictionary. An empty list yields a zero-length
	/// array.
	/// </summary>
	public static void ParseStructArray_SSvLineReward(Dictionary<string, object> dictionary, string stName, ref SSvLineReward[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvLineReward[infoList.Count];
			int _i = 0;
			foreach(object obj in infoList)
			{
				target[_i] = new SSvLineReward();
				Dictionary<string, object> dic = (Dictionary<string, object>)obj;
				ParseStruct_SSvLineReward_Core(dic, ref target[_i], ref stringBuilder);
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged reward reader, the last one in this group. Its rows and elements are allocated the
	/// same way as in every other jagged wrapper here.
	/// </summary>
	public static void ParseStructArrayArray_SSvLineReward(Dictionary<string, object> dictionary, string stName, ref SSvLineReward[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			List<object> infoList = (List<object>)dictionary[stName];
			target = new SSvLineReward[infoList.Count][];
			int _i = 0;
			foreach(List<object> item0 in infoList)
			{
				target[_i] = new SSvLineReward[item0.Count];
				int _j = 0;
				foreach(object obj in item0)
				{
					target[_i][_j] = new SSvLineReward();
					Dictionary<string, object> dic = (Dictionary<string, object>)obj;
					ParseStruct_SSvLineReward_Core(dic, ref target[_i][_j], ref stringBuilder);
					++_j;
				}
				++_i;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
#endregion
}
