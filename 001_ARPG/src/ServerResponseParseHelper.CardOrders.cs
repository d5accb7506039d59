/*
 * Converts loosely typed server data, held as nested Dictionary<string, object> maps and
 * List<object> lists, into typed records for card stats, recipes, train and evo orders, equipment
 * models, album entries, support rules and orbs. Each record type has a private Core routine that
 * copies named keys from the record's own map into its fields through the shared field readers.
 * Public wrappers find a key in a parent map and build one record, a one-dimensional array or a
 * jagged array by running Core on each inner map. A missing key appends a "convert error" line to
 * the caller's StringBuilder instead of throwing, and some Core routines call other wrappers to
 * fill nested records.
 */
using System.Text;
using System.Collections.Generic;

public partial class ServerResponseParseHelper
{
	// ======
	// structure を抽出  SSvNextCardParam
	// ======

	private static void ParseStruct_SSvNextCardParam_Core(
								Dictionary<string, object> dictionary,
								ref SSvNextCardParam target,
								ref StringBuilder stringBuilder)
	{
		// Reads four int keys from the map that is the record itself, not from its parent, so a
		// caller must pass the inner map; handing over the parent would look for nextAtk one level
		// too high.
		ParseInt(dictionary, "nextAtk", ref target.nextAtk, ref stringBuilder);
		ParseInt(dictionary, "nextMatk", ref target.nextMatk, ref stringBuilder);
		ParseInt(dictionary, "nextDef", ref target.nextDef, ref stringBuilder);
		ParseInt(dictionary, "nextMdef", ref target.nextMdef, ref stringBuilder);
	}

	/// <summary>
	/// Fills a single SSvNextCardParam from the map stored under stName in the parent; this is the
	/// entry point the evo order Core uses for its "nextData" field.
	/// </summary>
	public static void ParseStruct_SSvNextCardParam(Dictionary<string, object> dictionary,
									string stName, ref SSvNextCardParam target,
									ref StringBuilder stringBuilder)
	{
		// Testing the key first turns an absent field into a logged line rather than a
		// KeyNotFoundException from the indexer; on that path target is not reassigned, so the
		// caller keeps whatever value it already had.
		if (dictionary.ContainsKey(stName))
		{
			// A fresh instance replaces the caller's old value before any field is read, so Core
			// fills a newly constructed record rather than adding to leftover state.
			target = new SSvNextCardParam();
			// The value must already be a Dictionary<string, object>; anything else, such as a
			// List<object> sent where one record was expected, makes this cast throw
			// InvalidCastException, and nothing here catches it.
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvNextCardParam_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			// The message is "convert error " followed by the key, so a missing "nextData" adds
			// the line "convert error nextData"; since the same builder is passed through the
			// whole parse, all such lines collect in one log.
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Builds a one-dimensional array from a list of maps stored under stName; each list item
	/// becomes one element, in list order.
	/// </summary>
	public static void ParseStructArray_SSvNextCardParam(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvNextCardParam[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			// The value must be a List<object> whose items are maps; a list holding three maps
			// yields an array of length 3, and an empty list yields a zero-length array rather
			// than null.
			var elems = (List<object>)dictionary[stName];
			// The array is sized from Count before any element is filled and replaces the caller's
			// earlier array outright, so no old elements survive a successful parse.
			target = new SSvNextCardParam[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvNextCardParam();
				var elem = (Dictionary<string, object>)elemObject;
				// Passing ref target[indexElem] hands Core the array slot itself, so the fields
				// are written straight into the stored element rather than into a copy.
				ParseStruct_SSvNextCardParam_Core(elem, ref target[indexElem], ref stringBuilder);

				// foreach supplies no index, so indexElem counts positions by hand; after the loop
				// it equals elems.Count.
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Builds a jagged array from a list of lists of maps; each inner list becomes one row whose
	/// length matches that list.
	/// </summary>
	public static void ParseStructArrayArray_SSvNextCardParam(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvNextCardParam[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			// Only the outer dimension is known here; each row is allocated inside the loop once
			// its own item count is seen.
			target = new SSvNextCardParam[elems.Count][];
			int indexElem = 0;
			// Declaring the loop variable as List<object> casts each outer item implicitly, so an
			// outer item that is a map instead of a list throws InvalidCastException at this
			// point.
			foreach (List<object> elemObject in elems)
			{
				// For input [[m1, m2], [], [m3]] the outer array has length 3 and the rows have
				// lengths 2, 0 and 1; an empty inner list gives an empty row, not null.
				target[indexElem] = new SSvNextCardParam[elemObject.Count];
				// indexChild restarts at 0 for every row so each row is filled from its first
				// slot.
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvNextCardParam();
					var elem = (Dictionary<string, object>)child;
					// The doubly indexed ref reaches the exact slot in the current row, so Core
					// writes into the element the jagged array holds.
					ParseStruct_SSvNextCardParam_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				// Moves to the next row only after every child of the current row is filled,
				// keeping row order equal to the input order.
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ----

	private static void ParseStruct_SSvCardRecipeData_Core(
								Dictionary<string, object> dictionary,
								ref SSvCardRecipeData target,
								ref StringBuilder stringBuilder)
	{
		// Reads a price plus two int arrays, matIds and matNums, each taken independently under
		// its own key through the shared array reader.
		ParseInt(dictionary, "price", ref target.price, ref stringBuilder);
		ParseIntArray(dictionary, "matIds", ref target.matIds, ref stringBuilder);
		ParseIntArray(dictionary, "matNums", ref target.matNums, ref stringBuilder);
	}

	/// <summary>
	/// Fills one recipe record from the map under stName; the evo order Core calls it with the key
	/// "recipe".
	/// </summary>
	public static void ParseStruct_SSvCardRecipeData(Dictionary<string, object> dictionary,
									string stName, ref SSvCardRecipeData target,
									ref StringBuilder stringBuilder)
	{
		// Same absent-key rule as the other wrappers: the log line is added and target keeps its
		// previous value.
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvCardRecipeData();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvCardRecipeData_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Same list-to-array pattern as the other array wrappers, applied to recipe records; the
	/// result length always equals the number of items in the list.
	/// </summary>
	public static void ParseStructArray_SSvCardRecipeData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvCardRecipeData[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvCardRecipeData[elems.Count];
			int indexElem = 0;
			// Each item must be a map, or the cast on the next lines throws before later items are
			// touched, leaving the slots from the failing item onward holding their default
			// values.
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvCardRecipeData();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvCardRecipeData_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged form for recipe records: outer list items must be lists, inner items must be maps.
	/// </summary>
	public static void ParseStructArrayArray_SSvCardRecipeData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvCardRecipeData[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvCardRecipeData[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				// Row length comes from that row's own list, so rows may differ in length.
				target[indexElem] = new SSvCardRecipeData[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvCardRecipeData();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvCardRecipeData_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvTrainOrderData
	// ======

	private static void ParseStruct_SSvTrainOrderData_Core(
								Dictionary<string, object> dictionary,
								ref SSvTrainOrderData target,
								ref StringBuilder stringBuilder)
	{
		// Two ints, one nested card record, one more int, an int flag, a float and a final int are
		// read from the order's own map; isGreat is read as an int, not a bool, so callers test it
		// numerically.
		ParseInt(dictionary, "beforePer", ref target.beforePer, ref stringBuilder);
		ParseInt(dictionary, "afterPer", ref target.afterPer, ref stringBuilder);
		// The nested card record is filled through ParseStruct_SSvCardData with the key
		// "afterCard", writing directly into target.afterCard by reference.
		ParseStruct_SSvCardData(dictionary, "afterCard", ref target.afterCard, ref stringBuilder);
		ParseInt(dictionary, "money", ref target.money, ref stringBuilder);
		ParseInt(dictionary, "isGreat", ref target.isGreat, ref stringBuilder);
		// greatRate is the only floating-point field in this record and goes through ParseFloat
		// rather than ParseInt.
		ParseFloat(dictionary, "greatRate", ref target.greatRate, ref stringBuilder);
		ParseInt(dictionary, "maxlv", ref target.maxlv, ref stringBuilder);
	}

	/// <summary>
	/// Fills one train order record from the map under stName, creating it fresh first so the
	/// nested afterCard starts from the newly constructed value.
	/// </summary>
	public static void ParseStruct_SSvTrainOrderData(Dictionary<string, object> dictionary,
									string stName, ref SSvTrainOrderData target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvTrainOrderData();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvTrainOrderData_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for train orders; each map in the list is run through the train order Core in
	/// list order.
	/// </summary>
	public static void ParseStructArray_SSvTrainOrderData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvTrainOrderData[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvTrainOrderData[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvTrainOrderData();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvTrainOrderData_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for train orders, following the same row-by-row allocation as the other
	/// jagged wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvTrainOrderData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvTrainOrderData[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvTrainOrderData[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvTrainOrderData[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvTrainOrderData();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvTrainOrderData_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvEvoOrderData
	// ======

	private static void ParseStruct_SSvEvoOrderData_Core(
								Dictionary<string, object> dictionary,
								ref SSvEvoOrderData target,
								ref StringBuilder stringBuilder)
	{
		// Reads four stat ints, the slot count, a nested recipe, money, nested next-stat values
		// and a nested upgrade card, in that order, from the order's own map.
		ParseInt(dictionary, "physicAtk", ref target.physicAtk, ref stringBuilder);
		ParseInt(dictionary, "magicAtk", ref target.magicAtk, ref stringBuilder);
		ParseInt(dictionary, "physicDef", ref target.physicDef, ref stringBuilder);
		ParseInt(dictionary, "magicDef", ref target.magicDef, ref stringBuilder);
		ParseInt(dictionary, "addonSlot", ref target.addonSlot, ref stringBuilder);
		// Uses the recipe wrapper defined above, so a missing "recipe" key appends "convert error
		// recipe" and leaves target.recipe as it was when this order was constructed.
		ParseStruct_SSvCardRecipeData(dictionary, "recipe", ref target.recipe, ref stringBuilder);
		ParseInt(dictionary, "money", ref target.money, ref stringBuilder);
		// Likewise a missing "nextData" key appends "convert error nextData" and leaves the nested
		// next-stat record as constructed; a present value must be a map or the cast in that
		// wrapper throws.
		ParseStruct_SSvNextCardParam(dictionary, "nextData", ref target.nextData, ref stringBuilder);
		// The upgrade card goes through ParseStruct_SSvCardData under the key "upgrade", the same
		// reader the train order uses for its "afterCard".
		ParseStruct_SSvCardData(dictionary, "upgrade", ref target.upgrade, ref stringBuilder);
	}

	/// <summary>
	/// Fills one evo order record from the map under stName; its nested wrappers share the same
	/// builder, so their error lines land in the caller's log.
	/// </summary>
	public static void ParseStruct_SSvEvoOrderData(Dictionary<string, object> dictionary,
									string stName, ref SSvEvoOrderData target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvEvoOrderData();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvEvoOrderData_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for evo orders; each element runs the full evo Core, including its three
	/// nested records.
	/// </summary>
	public static void ParseStructArray_SSvEvoOrderData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvEvoOrderData[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvEvoOrderData[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvEvoOrderData();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvEvoOrderData_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for evo orders; every innermost map gets its own nested recipe, next-stat and
	/// upgrade records.
	/// </summary>
	public static void ParseStructArrayArray_SSvEvoOrderData(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvEvoOrderData[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvEvoOrderData[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvEvoOrderData[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvEvoOrderData();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvEvoOrderData_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvEquipModel
	// ======

	private static void ParseStruct_SSvEquipModel_Core(
								Dictionary<string, object> dictionary,
								ref SSvEquipModel target,
								ref StringBuilder stringBuilder)
	{
		// Keys are the literal field names, mostly snake_case strings plus a few ints; renaming a
		// field here means changing its string key too, since lookup is by exact text.
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseString(dictionary, "model_m", ref target.model_m, ref stringBuilder);
		ParseString(dictionary, "model_w", ref target.model_w, ref stringBuilder);
		ParseString(dictionary, "texture_m", ref target.texture_m, ref stringBuilder);
		ParseString(dictionary, "texture_w", ref target.texture_w, ref stringBuilder);
		ParseString(dictionary, "texture_i", ref target.texture_i, ref stringBuilder);
		ParseInt(dictionary, "gender", ref target.gender, ref stringBuilder);
		ParseInt(dictionary, "cloth_bone", ref target.cloth_bone, ref stringBuilder);
		ParseInt(dictionary, "flag", ref target.flag, ref stringBuilder);
		ParseString(dictionary, "anime", ref target.anime, ref stringBuilder);
	}

	/// <summary>
	/// Fills one equipment model record from the map under stName, with the same absent-key logging
	/// as the other wrappers.
	/// </summary>
	public static void ParseStruct_SSvEquipModel(Dictionary<string, object> dictionary,
									string stName, ref SSvEquipModel target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvEquipModel();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvEquipModel_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for equipment models; the result keeps the server's list order.
	/// </summary>
	public static void ParseStructArray_SSvEquipModel(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvEquipModel[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvEquipModel[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvEquipModel();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvEquipModel_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for equipment models; a row built from an empty inner list has length 0.
	/// </summary>
	public static void ParseStructArrayArray_SSvEquipModel(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvEquipModel[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvEquipModel[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvEquipModel[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvEquipModel();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvEquipModel_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvAlbumInfo
	// ======

	private static void ParseStruct_SSvAlbumInfo_Core(
								Dictionary<string, object> dictionary,
								ref SSvAlbumInfo target,
								ref StringBuilder stringBuilder)
	{
		// Reads six int keys whose strings match the field names exactly; each key and field must
		// stay paired, since nothing else links them.
		ParseInt(dictionary, "o", ref target.o, ref stringBuilder);
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt(dictionary, "an", ref target.an, ref stringBuilder);
		ParseInt(dictionary, "t", ref target.t, ref stringBuilder);
		ParseInt(dictionary, "a", ref target.a, ref stringBuilder);
		ParseInt(dictionary, "r", ref target.r, ref stringBuilder);
	}

	/// <summary>
	/// Fills one SSvAlbumInfo from the map under stName, appending a "convert error" line when the
	/// key is absent.
	/// </summary>
	public static void ParseStruct_SSvAlbumInfo(Dictionary<string, object> dictionary,
									string stName, ref SSvAlbumInfo target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvAlbumInfo();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvAlbumInfo_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for SSvAlbumInfo; each map in the list becomes one element at the same
	/// position.
	/// </summary>
	public static void ParseStructArray_SSvAlbumInfo(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvAlbumInfo[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvAlbumInfo[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvAlbumInfo();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvAlbumInfo_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for SSvAlbumInfo, allocating each row from its own inner list count.
	/// </summary>
	public static void ParseStructArrayArray_SSvAlbumInfo(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvAlbumInfo[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvAlbumInfo[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvAlbumInfo[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvAlbumInfo();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvAlbumInfo_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvSupportCondition
	// ======

	private static void ParseStruct_SSvSupportCondition_Core(
								Dictionary<string, object> dictionary,
								ref SSvSupportCondition target,
								ref StringBuilder stringBuilder)
	{
		// Eight int keys are read first and two strings last; the order only sets the order of
		// calls on the shared builder, since each key is read independently of the others.
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt(dictionary, "sub_type", ref target.sub_type, ref stringBuilder);
		ParseInt(dictionary, "rarity", ref target.rarity, ref stringBuilder);
		ParseInt(dictionary, "attribute", ref target.attribute, ref stringBuilder);
		ParseInt(dictionary, "number", ref target.number, ref stringBuilder);
		ParseInt(dictionary, "priority", ref target.priority, ref stringBuilder);
		ParseInt(dictionary, "effect_type", ref target.effect_type, ref stringBuilder);
		ParseInt(dictionary, "ow_type", ref target.ow_type, ref stringBuilder);
		ParseString(dictionary, "conditionStr", ref target.conditionStr, ref stringBuilder);
		ParseString(dictionary, "effectStr", ref target.effectStr, ref stringBuilder);
	}

	/// <summary>
	/// Fills one support condition record from the map under stName, replacing the caller's value
	/// only when the key exists.
	/// </summary>
	public static void ParseStruct_SSvSupportCondition(Dictionary<string, object> dictionary,
									string stName, ref SSvSupportCondition target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvSupportCondition();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvSupportCondition_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for support conditions; a missing key leaves the caller's array untouched
	/// rather than emptying it.
	/// </summary>
	public static void ParseStructArray_SSvSupportCondition(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportCondition[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportCondition[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvSupportCondition();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvSupportCondition_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for support conditions, using the implicit List&lt;object&gt; cast on each
	/// outer item.
	/// </summary>
	public static void ParseStructArrayArray_SSvSupportCondition(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportCondition[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportCondition[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvSupportCondition[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvSupportCondition();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvSupportCondition_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvSupportEffect
	// ======

	private static void ParseStruct_SSvSupportEffect_Core(
								Dictionary<string, object> dictionary,
								ref SSvSupportEffect target,
								ref StringBuilder stringBuilder)
	{
		// Mostly int keys, with param read as a float; it is the only floating-point field in this
		// record.
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "sub_type", ref target.sub_type, ref stringBuilder);
		ParseInt(dictionary, "rarity", ref target.rarity, ref stringBuilder);
		ParseInt(dictionary, "attribute", ref target.attribute, ref stringBuilder);
		ParseInt(dictionary, "at", ref target.at, ref stringBuilder);
		ParseFloat(dictionary, "param", ref target.param, ref stringBuilder);
		ParseInt(dictionary, "op", ref target.op, ref stringBuilder);
		ParseInt(dictionary, "src", ref target.src, ref stringBuilder);
	}

	/// <summary>
	/// Fills one support effect record from the map under stName.
	/// </summary>
	public static void ParseStruct_SSvSupportEffect(Dictionary<string, object> dictionary,
									string stName, ref SSvSupportEffect target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvSupportEffect();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvSupportEffect_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for support effects, sized from the list count before filling.
	/// </summary>
	public static void ParseStructArray_SSvSupportEffect(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportEffect[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportEffect[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvSupportEffect();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvSupportEffect_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for support effects; rows are filled one after another and each row restarts
	/// its child index.
	/// </summary>
	public static void ParseStructArrayArray_SSvSupportEffect(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportEffect[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportEffect[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvSupportEffect[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvSupportEffect();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvSupportEffect_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvSupportRatio
	// ======

	private static void ParseStruct_SSvSupportRatio_Core(
								Dictionary<string, object> dictionary,
								ref SSvSupportRatio target,
								ref StringBuilder stringBuilder)
	{
		// Three int keys followed by ratio, read as a float.
		ParseInt(dictionary, "sub_type", ref target.sub_type, ref stringBuilder);
		ParseInt(dictionary, "rarity", ref target.rarity, ref stringBuilder);
		ParseInt(dictionary, "attribute", ref target.attribute, ref stringBuilder);
		ParseFloat(dictionary, "ratio", ref target.ratio, ref stringBuilder);
	}

	/// <summary>
	/// Fills one support ratio record from the map under stName.
	/// </summary>
	public static void ParseStruct_SSvSupportRatio(Dictionary<string, object> dictionary,
									string stName, ref SSvSupportRatio target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvSupportRatio();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvSupportRatio_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for support ratios; an empty list gives a zero-length array.
	/// </summary>
	public static void ParseStructArray_SSvSupportRatio(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportRatio[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportRatio[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvSupportRatio();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvSupportRatio_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Jagged wrapper for support ratios, following the same row-by-row allocation as the other
	/// jagged wrappers.
	/// </summary>
	public static void ParseStructArrayArray_SSvSupportRatio(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvSupportRatio[][] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvSupportRatio[elems.Count][];
			int indexElem = 0;
			foreach (List<object> elemObject in elems)
			{
				target[indexElem] = new SSvSupportRatio[elemObject.Count];
				int indexChild = 0;
				foreach (var child in elemObject)
				{
					target[indexElem][indexChild] = new SSvSupportRatio();
					var elem = (Dictionary<string, object>)child;
					ParseStruct_SSvSupportRatio_Core(elem, ref target[indexElem][indexChild], ref stringBuilder);

					indexChild++;
				}
				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	// ======
	// structure を抽出  SSvOrbModel
	// ======

	private static void ParseStruct_SSvOrbModel_Core(
								Dictionary<string, object> dictionary,
								ref SSvOrbModel target,
								ref StringBuilder stringBuilder)
	{
		// Reads seven ints, six strings and two int arrays; eff and val come from separate keys
		// and are read independently of each other.
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseInt(dictionary, "lv", ref target.lv, ref stringBuilder);
		ParseInt(dictionary, "time", ref target.time, ref stringBuilder);
		ParseInt(dictionary, "cost", ref target.cost, ref stringBuilder);
		ParseInt(dictionary, "pow", ref target.pow, ref stringBuilder);
		ParseInt(dictionary, "skill", ref target.skill, ref stringBuilder);
		ParseInt(dictionary, "tech", ref target.tech, ref stringBuilder);
		ParseString(dictionary, "mdl1", ref target.mdl1, ref stringBuilder);
		ParseString(dictionary, "mdl2", ref target.mdl2, ref stringBuilder);
		ParseString(dictionary, "mdl3", ref target.mdl3, ref stringBuilder);
		ParseString(dictionary, "tex1", ref target.tex1, ref stringBuilder);
		ParseString(dictionary, "tex2", ref target.tex2, ref stringBuilder);
		ParseString(dictionary, "tex3", ref target.tex3, ref stringBuilder);
		ParseIntArray(dictionary, "eff", ref target.eff, ref stringBuilder);
		ParseIntArray(dictionary, "val", ref target.val, ref stringBuilder);
	}

	/// <summary>
	/// Fills one orb record from the map under stName, creating it fresh before Core runs.
	/// </summary>
	public static void ParseStruct_SSvOrbModel(Dictionary<string, object> dictionary,
									string stName, ref SSvOrbModel target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			target = new SSvOrbModel();
			var elem = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvOrbModel_Core(elem, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	/// <summary>
	/// Array wrapper for orb records; each map in the list becomes one element in list order, and a
	/// missing key only appends the error line.
	/// </summary>
	public static void ParseStructArray_SSvOrbModel(
									Dictionary<string, object> dictionary,
									string stName,
									ref SSvOrbModel[] target,
									ref StringBuilder stringBuilder)
	{
		if (dictionary.ContainsKey(stName))
		{
			var elems = (List<object>)dictionary[stName];
			target = new SSvOrbModel[elems.Count];
			int indexElem = 0;
			foreach (var elemObject in elems)
			{
				target[indexElem] = new SSvOrbModel();
				var elem = (Dictionary<string, object>)elemObject;
				ParseStruct_SSvOrbModel_Core(elem, ref target[indexElem], ref stringBuilder);

				indexElem++;
			}
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
}
