public partial class ServerResponseParseHelper
{
	/// <summary>
	/// Looks up stName in the parent map. If it is present, it replaces target with a new
	/// SSvGameDataRecipeData and passes the nested key/value map to
	/// ParseStruct_SSvGameDataRecipeData_Core, which fills it. If the key is absent, the caller's
	/// current target is kept as it was, and the only trace is a "convert error &lt;name&gt;" line
	/// added to stringBuilder. Callers learn about a missing key by reading that builder, not by
	/// catching an exception. A null stName makes ContainsKey throw ArgumentNullException before
	/// anything else runs.
	/// </summary>
	public static void ParseStruct_SSvGameDataRecipeData(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvGameDataRecipeData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			// The Core reader fills a newly constructed instance. So nothing from whatever target
			// held before this call can carry over into the result.
			target=new SSvGameDataRecipeData();
			// The stored value must be exactly a Dictionary<string,object>. A list, number or
			// string under this key throws InvalidCastException here. A stored null passes the
			// cast as null and is handed on to the Core reader as it is.
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvGameDataRecipeData_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			// The message is the fixed prefix plus the key. For stName "recipe" the builder gains
			// the line "convert error recipe". AppendLine adds a newline, so several failures in
			// one response stay on separate lines.
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Reads a list of objects into an array. The value under stName must be a List&lt;object&gt;,
	/// and every element must be a Dictionary&lt;string,object&gt;. The result has exactly one slot
	/// per list entry, in list order. For example, a list of three maps yields a length-3 array
	/// filled at 0, 1 and 2. An empty list yields a zero-length array, not null. A missing key
	/// leaves target unchanged and only logs the error.
	/// </summary>
	public static void ParseStructArray_SSvGameDataRecipeData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvGameDataRecipeData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			// target is reassigned before the loop starts. If a cast or the Core reader throws
			// partway through, the caller's variable already points at the new array, and the
			// slots after the failing one are still at the array's default value.
			target=new SSvGameDataRecipeData[dictionaryList.Count];
			// foreach gives no position, so index is counted by hand to keep each array slot
			// aligned with its list entry. It advances only after the slot has been filled.
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvGameDataRecipeData();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvGameDataRecipeData_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Reads a list of lists into a jagged array. The outer array length is the outer list count,
	/// and each row is sized to its own inner list, so rows may differ in length. Worked example:
	/// [[m1, m2], []] gives target.Length 2, target[0].Length 2 and target[1].Length 0. Every inner
	/// element must itself be a Dictionary&lt;string,object&gt;.
	/// </summary>
	public static void ParseStructArrayArray_SSvGameDataRecipeData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvGameDataRecipeData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvGameDataRecipeData[dictionaryList.Count][];
			int index=0;
			// Because the loop variable is typed as List<object>, the language inserts a cast for
			// each outer element. An outer entry that is a map or a scalar instead of a list
			// throws InvalidCastException here.
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvGameDataRecipeData[dictionaryListLocal.Count];
				// indexLocal is declared inside the outer loop, so it restarts at 0 for every row.
				// index moves forward once per completed row.
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvGameDataRecipeData();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvGameDataRecipeData_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Reads no keys. The nested map is only checked for presence and cast by the callers below.
	/// The result is the newly constructed SSvDeckList with no field assigned from the response.
	/// </summary>
	private static void ParseStruct_SSvDeckList_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvDeckList target, ref System.Text.StringBuilder stringBuilder)
	{
	}
	/// <summary>
	/// Follows the same find, replace and report sequence as the other single-object readers. Since
	/// the Core reader reads nothing, the visible effects are the presence check, the cast of the
	/// value and the replacement of target with a new instance.
	/// </summary>
	public static void ParseStruct_SSvDeckList(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckList target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvDeckList();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvDeckList_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Produces one newly constructed SSvDeckList per list entry, in list order. Each entry must
	/// still cast to Dictionary&lt;string,object&gt; even though none of its keys are read, so a
	/// malformed entry still throws.
	/// </summary>
	public static void ParseStructArray_SSvDeckList
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckList[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvDeckList[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvDeckList();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvDeckList_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Builds the two-level form for SSvDeckList. Row lengths follow the inner lists, and every
	/// innermost element is cast but otherwise ignored.
	/// </summary>
	public static void ParseStructArrayArray_SSvDeckList
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckList[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvDeckList[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvDeckList[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvDeckList();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvDeckList_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Fills the three fields from keys spelled the same as the fields. All three helpers receive
	/// the caller's stringBuilder, so any messages they add end up in the same log as this class's
	/// "convert error" lines. A ref argument must match the field's type exactly, so changing a
	/// field's type means switching the helper used for it.
	/// </summary>
	private static void ParseStruct_SSvDeckItem_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvDeckItem target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "id",  ref target.id, ref stringBuilder);
		ParseInt(dictionary, "num",  ref target.num, ref stringBuilder);
		ParseString(dictionary, "name",  ref target.name, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvDeckItem. The nested map under stName goes through
	/// ParseStruct_SSvDeckItem_Core after target has been replaced with a new instance.
	/// </summary>
	public static void ParseStruct_SSvDeckItem(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckItem target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvDeckItem();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvDeckItem_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// The action-equip reader calls this for its "items" key, so each entry of that list becomes
	/// one SSvDeckItem with id, num and name. An empty "items" list yields an empty array.
	/// </summary>
	public static void ParseStructArray_SSvDeckItem
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckItem[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvDeckItem[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvDeckItem();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvDeckItem_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Jagged form for SSvDeckItem. Each inner list becomes one row, and each map in it becomes one
	/// element filled by the same Core reader.
	/// </summary>
	public static void ParseStructArrayArray_SSvDeckItem
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvDeckItem[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvDeckItem[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvDeckItem[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvDeckItem();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvDeckItem_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Fills the largest record in this part of the class. Plain stats come from ParseInt and
	/// ParseFloat, numeric lists from ParseFloatArray and ParseIntArray, and nested lists from the
	/// struct-array readers in this class. When a nested key is missing, that reader logs "convert
	/// error &lt;key&gt;" and leaves the field as it was on the new instance the wrapper created.
	/// Keys and fields share spelling throughout, so adding a field means adding one call here with
	/// the helper that matches its type.
	/// </summary>
	private static void ParseStruct_SSvActionEquip_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvActionEquip target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "user_id",  ref target.user_id, ref stringBuilder);
		ParseInt(dictionary, "is_npc",  ref target.is_npc, ref stringBuilder);
		ParseInt(dictionary, "hp",  ref target.hp, ref stringBuilder);
		ParseFloat(dictionary, "atk",  ref target.atk, ref stringBuilder);
		ParseFloat(dictionary, "def",  ref target.def, ref stringBuilder);
		ParseFloat(dictionary, "matk",  ref target.matk, ref stringBuilder);
		ParseFloat(dictionary, "mdef",  ref target.mdef, ref stringBuilder);
		ParseFloat(dictionary, "tatk",  ref target.tatk, ref stringBuilder);
		// These two keys are read as float arrays rather than single floats. They need a list
		// value in the response and an array-typed field.
		ParseFloatArray(dictionary, "pr_atk",  ref target.pr_atk, ref stringBuilder);
		ParseFloatArray(dictionary, "pr_def",  ref target.pr_def, ref stringBuilder);
		ParseFloat(dictionary, "critical",  ref target.critical, ref stringBuilder);
		ParseFloat(dictionary, "critical_val",  ref target.critical_val, ref stringBuilder);
		ParseFloat(dictionary, "shield",  ref target.shield, ref stringBuilder);
		ParseFloat(dictionary, "c3",  ref target.c3, ref stringBuilder);
		ParseFloat(dictionary, "c4",  ref target.c4, ref stringBuilder);
		// "skill" is the only integer list in this record. It goes through ParseIntArray, while
		// the neighbouring scalar values go through ParseInt or ParseFloat.
		ParseIntArray(dictionary, "skill",  ref target.skill, ref stringBuilder);
		ParseInt(dictionary, "w_std_id",  ref target.w_std_id, ref stringBuilder);
		ParseInt(dictionary, "w_sub_type",  ref target.w_sub_type, ref stringBuilder);
		ParseInt(dictionary, "w_rarity",  ref target.w_rarity, ref stringBuilder);
		ParseInt(dictionary, "w_attribute",  ref target.w_attribute, ref stringBuilder);
		ParseInt(dictionary, "teq_effect",  ref target.teq_effect, ref stringBuilder);
		ParseInt(dictionary, "w_evo",  ref target.w_evo, ref stringBuilder);
		// Hands the "sp_duns" list to the SSvSpDungeon array reader. Each element becomes a
		// dungeon_id and power pair, and the new array replaces the field only when the key is
		// present.
		ParseStructArray_SSvSpDungeon(dictionary, "sp_duns",  ref target.sp_duns, ref stringBuilder);
		ParseFloat(dictionary, "auto_guard",  ref target.auto_guard, ref stringBuilder);
		ParseFloat(dictionary, "t_recover",  ref target.t_recover, ref stringBuilder);
		ParseFloat(dictionary, "add_hp",  ref target.add_hp, ref stringBuilder);
		ParseFloat(dictionary, "add_skill",  ref target.add_skill, ref stringBuilder);
		ParseFloat(dictionary, "add_boost",  ref target.add_boost, ref stringBuilder);
		ParseFloat(dictionary, "add_potion",  ref target.add_potion, ref stringBuilder);
		ParseInt(dictionary, "evade_death",  ref target.evade_death, ref stringBuilder);
		ParseFloat(dictionary, "add_critical",  ref target.add_critical, ref stringBuilder);
		ParseFloat(dictionary, "add_buff",  ref target.add_buff, ref stringBuilder);
		ParseFloat(dictionary, "add_heal",  ref target.add_heal, ref stringBuilder);
		// Reads the nested item list through the SSvDeckItem array reader. An absent key leaves
		// items as it was on the new instance and adds "convert error items" to the log.
		ParseStructArray_SSvDeckItem(dictionary, "items",  ref target.items, ref stringBuilder);
		// Each "auto_skill" entry becomes an SSvAutoSkill holding an id and a rate.
		ParseStructArray_SSvAutoSkill(dictionary, "auto_skill",  ref target.auto_skill, ref stringBuilder);
		// These five keys all use the SSvActionAbility array reader. Each key produces its own
		// independent array of tgt and pow pairs, so one missing key does not affect the others.
		ParseStructArray_SSvActionAbility(dictionary, "a_atk",  ref target.a_atk, ref stringBuilder);
		ParseStructArray_SSvActionAbility(dictionary, "a_def",  ref target.a_def, ref stringBuilder);
		ParseStructArray_SSvActionAbility(dictionary, "a_gim",  ref target.a_gim, ref stringBuilder);
		ParseStructArray_SSvActionAbility(dictionary, "bad_status_rate",  ref target.bad_status_rate, ref stringBuilder);
		ParseStructArray_SSvActionAbility(dictionary, "bad_status_resist",  ref target.bad_status_resist, ref stringBuilder);
	}
	/// <summary>
	/// Entry point for a single SSvActionEquip. It replaces target, casts the nested value and runs
	/// the Core reader above, and that reader may in turn run several nested array readers.
	/// </summary>
	public static void ParseStruct_SSvActionEquip(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionEquip target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvActionEquip();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvActionEquip_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Array form for SSvActionEquip. Each list entry runs the full Core reader, including its
	/// nested list readers, so a malformed nested value in any entry stops the loop with an
	/// exception at that entry.
	/// </summary>
	public static void ParseStructArray_SSvActionEquip
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionEquip[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvActionEquip[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvActionEquip();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvActionEquip_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Jagged form for SSvActionEquip. It applies the same per-row sizing as the other two-level
	/// readers: the outer count is the outer list count, and each row length is its own inner list
	/// count.
	/// </summary>
	public static void ParseStructArrayArray_SSvActionEquip
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionEquip[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvActionEquip[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvActionEquip[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvActionEquip();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvActionEquip_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Fills SSvAutoSkill from an integer "id" and a floating-point "rate".
	/// </summary>
	private static void ParseStruct_SSvAutoSkill_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvAutoSkill target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "id",  ref target.id, ref stringBuilder);
		ParseFloat(dictionary, "rate",  ref target.rate, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvAutoSkill. A missing key only appends to the log, and a value that
	/// is not a map throws on the cast.
	/// </summary>
	public static void ParseStruct_SSvAutoSkill(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvAutoSkill target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvAutoSkill();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvAutoSkill_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// The action-equip reader uses this for "auto_skill". The output array has one SSvAutoSkill
	/// per list entry, in list order.
	/// </summary>
	public static void ParseStructArray_SSvAutoSkill
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvAutoSkill[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvAutoSkill[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvAutoSkill();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvAutoSkill_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Two-level form for SSvAutoSkill. Each row is allocated to its inner list's count before that
	/// row's elements are filled.
	/// </summary>
	public static void ParseStructArrayArray_SSvAutoSkill
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvAutoSkill[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvAutoSkill[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvAutoSkill[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvAutoSkill();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvAutoSkill_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Fills SSvActionAbility from an integer "tgt" and a floating-point "pow". This same pair
	/// shape is shared by the five ability-style lists of the action-equip record.
	/// </summary>
	private static void ParseStruct_SSvActionAbility_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvActionAbility target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "tgt",  ref target.tgt, ref stringBuilder);
		ParseFloat(dictionary, "pow",  ref target.pow, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvActionAbility. It follows the same replace-then-fill sequence as
	/// the other single readers.
	/// </summary>
	public static void ParseStruct_SSvActionAbility(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionAbility target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvActionAbility();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvActionAbility_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Called five times by the action-equip reader, once for each ability-style key. Every call
	/// allocates a separate array, so those five fields never share entries.
	/// </summary>
	public static void ParseStructArray_SSvActionAbility
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionAbility[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvActionAbility[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvActionAbility();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvActionAbility_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Jagged form for SSvActionAbility. For example, [[a], [b, c]] produces rows of length 1 and
	/// 2.
	/// </summary>
	public static void ParseStructArrayArray_SSvActionAbility
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvActionAbility[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvActionAbility[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvActionAbility[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvActionAbility();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvActionAbility_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Fills SSvSpDungeon from an integer "dungeon_id" and a floating-point "power".
	/// </summary>
	private static void ParseStruct_SSvSpDungeon_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvSpDungeon target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "dungeon_id",  ref target.dungeon_id, ref stringBuilder);
		ParseFloat(dictionary, "power",  ref target.power, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvSpDungeon, with the same missing-key and cast behaviour as the
	/// other single readers in this class.
	/// </summary>
	public static void ParseStruct_SSvSpDungeon(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvSpDungeon target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvSpDungeon();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvSpDungeon_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Serves the "sp_duns" key of the action-equip reader. Entry order in the response decides the
	/// index of each dungeon entry in the array.
	/// </summary>
	public static void ParseStructArray_SSvSpDungeon
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvSpDungeon[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvSpDungeon[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvSpDungeon();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvSpDungeon_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Two-level form for SSvSpDungeon. Each inner list becomes one row sized to that list.
	/// </summary>
	public static void ParseStructArrayArray_SSvSpDungeon
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvSpDungeon[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvSpDungeon[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvSpDungeon[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvSpDungeon();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvSpDungeon_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Reads actor_id through ParseLong, while sid and now use ParseInt, matching the differing
	/// field types. The "sheet" list is passed to the SSvEquipSetSheet array reader, so the nested
	/// sheets are built as part of the same call.
	/// </summary>
	private static void ParseStruct_SSvEquipData_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvEquipData target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseLong(dictionary, "actor_id",  ref target.actor_id, ref stringBuilder);
		ParseInt(dictionary, "sid",  ref target.sid, ref stringBuilder);
		ParseInt(dictionary, "now",  ref target.now, ref stringBuilder);
		// If "sheet" is absent, the field keeps its value from the new instance and "convert error
		// sheet" is logged. If it is present, it becomes an array with one SSvEquipSetSheet per
		// list entry.
		ParseStructArray_SSvEquipSetSheet(dictionary, "sheet",  ref target.sheet, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvEquipData. Building it also builds every nested sheet through the
	/// array reader called from the Core method.
	/// </summary>
	public static void ParseStruct_SSvEquipData(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvEquipData();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvEquipData_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Array form for SSvEquipData. Each entry runs the Core reader, so each element gets its own
	/// sheet array.
	/// </summary>
	public static void ParseStructArray_SSvEquipData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEquipData[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvEquipData();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvEquipData_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Jagged form for SSvEquipData. Rows are sized independently from their inner lists.
	/// </summary>
	public static void ParseStructArrayArray_SSvEquipData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEquipData[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvEquipData[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvEquipData();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvEquipData_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Reads "eq" and "supports" as long arrays and "it" and "unset" as int arrays. The helper
	/// chosen for each key has to match that field's element type, because ref arguments require an
	/// exact type match.
	/// </summary>
	private static void ParseStruct_SSvEquipSetSheet_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvEquipSetSheet target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "sid",  ref target.sid, ref stringBuilder);
		ParseLongArray(dictionary, "eq",  ref target.eq, ref stringBuilder);
		ParseIntArray(dictionary, "it",  ref target.it, ref stringBuilder);
		ParseIntArray(dictionary, "unset",  ref target.unset, ref stringBuilder);
		ParseLongArray(dictionary, "supports",  ref target.supports, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvEquipSetSheet. It replaces target with a new instance before the
	/// Core reader fills the five fields.
	/// </summary>
	public static void ParseStruct_SSvEquipSetSheet(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipSetSheet target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvEquipSetSheet();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvEquipSetSheet_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// The equip-data reader calls this for its "sheet" key. Each map in that list becomes one
	/// SSvEquipSetSheet at the matching index.
	/// </summary>
	public static void ParseStructArray_SSvEquipSetSheet
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipSetSheet[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEquipSetSheet[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvEquipSetSheet();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvEquipSetSheet_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Two-level form for SSvEquipSetSheet. An empty inner list yields a zero-length row rather
	/// than null.
	/// </summary>
	public static void ParseStructArrayArray_SSvEquipSetSheet
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEquipSetSheet[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEquipSetSheet[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvEquipSetSheet[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvEquipSetSheet();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvEquipSetSheet_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}

	/// <summary>
	/// Reads two integer ids, then six values kept as raw strings through ParseString. No date or
	/// time parsing happens here, so any conversion of the open, close, start, end and dist values
	/// is left to whoever reads the resulting fields.
	/// </summary>
	private static void ParseStruct_SSvEventData_Core(System.Collections.Generic.Dictionary<string,object> dictionary,  ref SSvEventData target, ref System.Text.StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "event_id",  ref target.event_id, ref stringBuilder);
		ParseInt(dictionary, "event_std_id",  ref target.event_std_id, ref stringBuilder);
		ParseString(dictionary, "open_date",  ref target.open_date, ref stringBuilder);
		ParseString(dictionary, "close_date",  ref target.close_date, ref stringBuilder);
		ParseString(dictionary, "start_time",  ref target.start_time, ref stringBuilder);
		ParseString(dictionary, "end_time",  ref target.end_time, ref stringBuilder);
		ParseString(dictionary, "dist_time",  ref target.dist_time, ref stringBuilder);
		ParseString(dictionary, "event_icon",  ref target.event_icon, ref stringBuilder);
	}
	/// <summary>
	/// Single-object form for SSvEventData. A missing key leaves the caller's previous target in
	/// place and logs "convert error" followed by the key.
	/// </summary>
	public static void ParseStruct_SSvEventData(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEventData target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			target=new SSvEventData();
			System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionary[stName];
			ParseStruct_SSvEventData_Core(st_dictionary,ref target,ref stringBuilder);
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Array form for SSvEventData. One element is produced per list entry, and index tracks the
	/// write position because foreach does not provide one.
	/// </summary>
	public static void ParseStructArray_SSvEventData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEventData[] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEventData[dictionaryList.Count];
			int index=0;
			foreach(object dictionaryListObj in dictionaryList){
				target[index]=new SSvEventData();
				System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
				ParseStruct_SSvEventData_Core(st_dictionary,ref target[index],ref stringBuilder);
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
	/// <summary>
	/// Jagged form for SSvEventData. The outer array length is the outer list count, and each row
	/// takes its own inner list count; for example, [[e1], [e2, e3]] yields rows of length 1 and 2.
	/// </summary>
	public static void ParseStructArrayArray_SSvEventData
			(System.Collections.Generic.Dictionary<string,object> dictionary, string stName,  ref SSvEventData[][] target, ref System.Text.StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName)){
			System.Collections.Generic.List<object>dictionaryList=(System.Collections.Generic.List<object>)dictionary[stName];
			target=new SSvEventData[dictionaryList.Count][];
			int index=0;
			foreach(System.Collections.Generic.List<object>dictionaryListLocal in dictionaryList){
				target[index]=new SSvEventData[dictionaryListLocal.Count];
				int indexLocal=0;
				foreach(object dictionaryListObj in dictionaryListLocal){
					target[index][indexLocal]=new SSvEventData();
					System.Collections.Generic.Dictionary<string,object>st_dictionary=(System.Collections.Generic.Dictionary<string,object>)dictionaryListObj;
					ParseStruct_SSvEventData_Core(st_dictionary,ref target[index][indexLocal],ref stringBuilder);
					indexLocal++;
				}
				index++;
			}
		}
		else{
			stringBuilder.AppendLine("convert error "+stName);
		}
	}
}
