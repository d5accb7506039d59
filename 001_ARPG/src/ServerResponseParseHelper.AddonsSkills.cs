/*
 * Turns nested dictionary-and-list data (string keys mapped to objects, with lists as
 * List<object>) into skill, skill-attack, addon, equipment-series, effect, loading-tip and
 * player-combo values, and writes a line to a shared StringBuilder for each key it cannot find.
 * Each type has a private _Core method that fills one value field by field through the class's
 * per-field parsers. Up to three public wrappers sit above each _Core: one reads a single nested
 * dictionary, one reads a list of dictionaries into an array, and one reads a list of lists into a
 * jagged array. Nested types are parsed by calling another type's wrapper from inside a _Core
 * method, so one StringBuilder passes down the whole tree and collects every missing-key message.
 * A missing key is only logged and never thrown, but a value of the wrong shape fails at its cast
 * with an exception.
 */
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
    /// <summary>
    /// Reads one SSvSkill from the dictionary stored under stName and fills target through
    /// ParseStruct_SSvSkill_Core. The builder is passed by ref so every nested parser appends to
    /// the same log.
    /// </summary>
    public static void ParseStruct_SSvSkill(Dictionary<string, object> dictionary, string stName, ref SSvSkill target, ref StringBuilder stringBuilder)
    { 
        // Only the presence of the key is tested. A key whose value is null or of another type
        // passes this check and fails later, at the cast.
        if (dictionary.ContainsKey(stName))
        {
            // target is replaced before any field is read, so a field whose key is absent keeps
            // the freshly constructed value rather than a value left from an earlier parse into
            // the same variable.
            target = new SSvSkill();
            // A direct cast: the value must be exactly a Dictionary<string, object>, otherwise an
            // InvalidCastException leaves this method with target already replaced.
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            // Field-level problems inside the nested dictionary are appended to the same builder,
            // so the caller sees one combined log.
            ParseStruct_SSvSkill_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            // When the key is missing, target is left exactly as the caller passed it. The message
            // gives only the key name and does not say which parser wrote it, so the single, array
            // and jagged wrappers all log the same text for the same key.
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads a list of SSvSkill dictionaries into an array of the same length and order. For
    /// example, a list of three dictionaries gives an array of length 3, with element 0 built from
    /// the first dictionary.
    /// </summary>
    public static void ParseStructArray_SSvSkill(Dictionary<string, object> dictionary, string stName, ref SSvSkill[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            // The value must be a List<object>. A null value gets through the cast and then throws
            // a NullReferenceException on Count.
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            // The array is sized from the list and assigned to target before the loop. An empty
            // list therefore yields a zero-length array, not null, and an exception at a later
            // element leaves target pointing at a partly filled array.
            target = new SSvSkill[stDictionaryList.Count];
            // _cnt tracks the foreach position so each element lands at the index it had in the
            // list.
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                // Each slot gets a fresh value before the fields are parsed into it by ref.
                target[_cnt] = new SSvSkill();
                // Every list element must itself be a Dictionary<string, object>. Elements before
                // a failing one are already filled.
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                // Passing the array element by ref lets the _Core method write into the slot
                // itself rather than into a copy.
                ParseStruct_SSvSkill_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            // The whole array is skipped when the key is absent. No per-element message is
            // written, and target keeps its previous reference, which may be null.
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads a list of lists of SSvSkill dictionaries into a jagged array whose rows may differ in
    /// length. For example, [[a, b], [c]] gives target[0] with length 2 and target[1] with length
    /// 1.
    /// </summary>
    public static void ParseStructArrayArray_SSvSkill(Dictionary<string, object> dictionary, string stName, ref SSvSkill[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            // Only the outer dimension is allocated here. Each row is allocated inside the loop
            // from its own list's count.
            target = new SSvSkill[stDictionaryList.Count][];
            int _cnt = 0;
            // The foreach variable's declared type makes C# cast each outer element to
            // List<object>, so a row of any other type throws an InvalidCastException at this
            // point.
            foreach ( List<object> oi in stDictionaryList)
            {
                // An empty inner list gives a zero-length row, not null.
                target[_cnt] = new SSvSkill[oi.Count];
                // The inner index restarts at zero for every row, while _cnt keeps counting rows.
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvSkill();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvSkill_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                // The row index advances only after all of a row's elements are parsed, so
                // target[_cnt] always refers to the row being filled.
                _cnt ++;
            }
        }
        else
        {
            // As with the other wrappers, a missing key only adds a line to the builder and leaves
            // the caller's jagged array untouched.
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvSkillAttack from a flat dictionary. Each key is looked up independently, so one
    /// missing field does not stop the ones after it. The order of the calls sets only the order of
    /// the messages in the builder.
    /// </summary>
    private static void ParseStruct_SSvSkillAttack_Core(Dictionary<string, object> dictionary, ref  SSvSkillAttack target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseString(dictionary, "anim", ref target.anim, ref  stringBuilder);
            ParseFloat(dictionary, "power", ref target.power, ref  stringBuilder);
            // hit_time is read as a float array, so one attack can carry several timing values
            // under a single key.
            ParseFloatArray(dictionary, "hit_time", ref target.hit_time, ref  stringBuilder);
            ParseFloat(dictionary, "speed", ref target.speed, ref  stringBuilder);
            ParseFloat(dictionary, "move_time", ref target.move_time, ref  stringBuilder);
            ParseInt(dictionary, "move_type", ref target.move_type, ref  stringBuilder);
            ParseInt(dictionary, "force", ref target.force, ref  stringBuilder);
            ParseInt(dictionary, "col_state", ref target.col_state, ref  stringBuilder);
            // col_scale is also an array field, read by the float-array parser rather than by
            // ParseFloat.
            ParseFloatArray(dictionary, "col_scale", ref target.col_scale, ref  stringBuilder);
            ParseInt(dictionary, "effect", ref target.effect, ref  stringBuilder);
            ParseString(dictionary, "origin", ref target.origin, ref  stringBuilder);
            ParseFloat(dictionary, "delay", ref target.delay, ref  stringBuilder);
            // The anim0 to delay0 group and the anim1 to delay1 group are separate scalar fields
            // under numbered keys, not entries of an array. Adding a third group means adding both
            // new fields and new calls here.
            ParseString(dictionary, "anim0", ref target.anim0, ref  stringBuilder);
            ParseFloat(dictionary, "time0", ref target.time0, ref  stringBuilder);
            ParseInt(dictionary, "effect0", ref target.effect0, ref  stringBuilder);
            ParseString(dictionary, "origin0", ref target.origin0, ref  stringBuilder);
            ParseFloat(dictionary, "delay0", ref target.delay0, ref  stringBuilder);
            ParseString(dictionary, "anim1", ref target.anim1, ref  stringBuilder);
            ParseFloat(dictionary, "time1", ref target.time1, ref  stringBuilder);
            ParseInt(dictionary, "effect1", ref target.effect1, ref  stringBuilder);
            ParseString(dictionary, "origin1", ref target.origin1, ref  stringBuilder);
            ParseFloat(dictionary, "delay1", ref target.delay1, ref  stringBuilder);
            // camera is the last array-valued field of this type and is read with the same
            // float-array parser as hit_time and col_scale.
            ParseFloatArray(dictionary, "camera", ref target.camera, ref  stringBuilder);
    }

    /// <summary>
    /// Same single-value pattern as ParseStruct_SSvSkill, built on ParseStruct_SSvSkillAttack_Core.
    /// </summary>
    public static void ParseStruct_SSvSkillAttack(Dictionary<string, object> dictionary, string stName, ref  SSvSkillAttack target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            // Resetting target first means a key missing from the nested dictionary leaves a fresh
            // value for that field rather than a leftover one.
            target = new SSvSkillAttack();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvSkillAttack_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvSkillAttack. Output order and length follow the source list exactly.
    /// </summary>
    public static void ParseStructArray_SSvSkillAttack(Dictionary<string, object> dictionary, string stName, ref  SSvSkillAttack[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            // The array length is fixed from Count before the loop, and each foreach step fills
            // exactly one slot, so the index can never run past the end.
            target = new SSvSkillAttack[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvSkillAttack();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvSkillAttack_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvSkillAttack. Each inner list becomes one row.
    /// </summary>
    public static void ParseStructArrayArray_SSvSkillAttack(Dictionary<string, object> dictionary, string stName, ref  SSvSkillAttack[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvSkillAttack[stDictionaryList.Count][];
            int _cnt = 0;
            // A row that is not a List<object> throws here, and the rows parsed before it stay in
            // target.
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvSkillAttack[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvSkillAttack();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvSkillAttack_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvAddon. All fields except name and tgt are read as integers.
    /// </summary>
    private static void ParseStruct_SSvAddon_Core(Dictionary<string, object> dictionary, ref  SSvAddon target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "std_id", ref target.std_id, ref  stringBuilder);
            ParseString(dictionary, "name", ref target.name, ref  stringBuilder);
            ParseString(dictionary, "tgt", ref target.tgt, ref  stringBuilder);
            ParseInt(dictionary, "type", ref target.type, ref  stringBuilder);
            ParseInt(dictionary, "rarity", ref target.rarity, ref  stringBuilder);
            ParseInt(dictionary, "power", ref target.power, ref  stringBuilder);
            // The dictionary key "_switch" matches the field name exactly, underscore included, so
            // both must change together.
            ParseInt(dictionary, "_switch", ref target._switch, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvAddon. It writes a message and leaves target unchanged when
    /// stName is absent.
    /// </summary>
    public static void ParseStruct_SSvAddon(Dictionary<string, object> dictionary, string stName, ref  SSvAddon target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvAddon();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvAddon_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvAddon: one element per dictionary in the list, in list order.
    /// </summary>
    public static void ParseStructArray_SSvAddon(Dictionary<string, object> dictionary, string stName, ref  SSvAddon[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            // A list of zero addons gives an empty array that the caller can loop over without a
            // null check.
            target = new SSvAddon[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvAddon();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvAddon_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvAddon. Rows are sized independently from their own inner lists.
    /// </summary>
    public static void ParseStructArrayArray_SSvAddon(Dictionary<string, object> dictionary, string stName, ref  SSvAddon[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddon[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvAddon[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvAddon();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvAddon_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvAddonType from three keys: one integer and two strings.
    /// </summary>
    private static void ParseStruct_SSvAddonType_Core(Dictionary<string, object> dictionary, ref  SSvAddonType target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseString(dictionary, "detail", ref target.detail, ref  stringBuilder);
            ParseString(dictionary, "tex", ref target.tex, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvAddonType, following the same replace-then-fill order as the
    /// other wrappers.
    /// </summary>
    public static void ParseStruct_SSvAddonType(Dictionary<string, object> dictionary, string stName, ref  SSvAddonType target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvAddonType();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvAddonType_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvAddonType. Every element must be a dictionary, or the cast throws.
    /// </summary>
    public static void ParseStructArray_SSvAddonType(Dictionary<string, object> dictionary, string stName, ref  SSvAddonType[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonType[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvAddonType();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvAddonType_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvAddonType.
    /// </summary>
    public static void ParseStructArrayArray_SSvAddonType(Dictionary<string, object> dictionary, string stName, ref  SSvAddonType[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonType[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvAddonType[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvAddonType();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvAddonType_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvAddonParam from two integer keys. It is the smallest record in this file.
    /// </summary>
    private static void ParseStruct_SSvAddonParam_Core(Dictionary<string, object> dictionary, ref  SSvAddonParam target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseInt(dictionary, "pow", ref target.pow, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvAddonParam.
    /// </summary>
    public static void ParseStruct_SSvAddonParam(Dictionary<string, object> dictionary, string stName, ref  SSvAddonParam target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvAddonParam();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvAddonParam_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvAddonParam. For example, a list of two dictionaries gives target[0] and
    /// target[1], each with its own id and pow.
    /// </summary>
    public static void ParseStructArray_SSvAddonParam(Dictionary<string, object> dictionary, string stName, ref  SSvAddonParam[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonParam[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvAddonParam();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvAddonParam_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvAddonParam.
    /// </summary>
    public static void ParseStructArrayArray_SSvAddonParam(Dictionary<string, object> dictionary, string stName, ref  SSvAddonParam[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonParam[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvAddonParam[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvAddonParam();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvAddonParam_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvAddonSwitch. stone0 through stone5 are six separate integer fields under
    /// numbered keys, each looked up on its own, so a gap in the numbering logs only the missing
    /// keys.
    /// </summary>
    private static void ParseStruct_SSvAddonSwitch_Core(Dictionary<string, object> dictionary, ref  SSvAddonSwitch target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseInt(dictionary, "stone0", ref target.stone0, ref  stringBuilder);
            ParseInt(dictionary, "stone1", ref target.stone1, ref  stringBuilder);
            ParseInt(dictionary, "stone2", ref target.stone2, ref  stringBuilder);
            ParseInt(dictionary, "stone3", ref target.stone3, ref  stringBuilder);
            ParseInt(dictionary, "stone4", ref target.stone4, ref  stringBuilder);
            ParseInt(dictionary, "stone5", ref target.stone5, ref  stringBuilder);
            // price is read last, but because every field is independent, its position changes
            // only where its message appears in the log.
            ParseInt(dictionary, "price", ref target.price, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvAddonSwitch.
    /// </summary>
    public static void ParseStruct_SSvAddonSwitch(Dictionary<string, object> dictionary, string stName, ref  SSvAddonSwitch target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvAddonSwitch();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvAddonSwitch_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvAddonSwitch.
    /// </summary>
    public static void ParseStructArray_SSvAddonSwitch(Dictionary<string, object> dictionary, string stName, ref  SSvAddonSwitch[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonSwitch[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvAddonSwitch();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvAddonSwitch_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvAddonSwitch.
    /// </summary>
    public static void ParseStructArrayArray_SSvAddonSwitch(Dictionary<string, object> dictionary, string stName, ref  SSvAddonSwitch[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvAddonSwitch[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvAddonSwitch[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvAddonSwitch();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvAddonSwitch_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvEquipSeries, including four nested arrays. It is the only _Core here that calls
    /// one of this file's own array wrappers, so parsing one series recurses into
    /// SSvEquipSeriesParam for each level key.
    /// </summary>
    private static void ParseStruct_SSvEquipSeries_Core(Dictionary<string, object> dictionary, ref  SSvEquipSeries target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "std_id", ref target.std_id, ref  stringBuilder);
            ParseString(dictionary, "name", ref target.name, ref  stringBuilder);
            // lv2 through lv5 are each read by ParseStructArray_SSvEquipSeriesParam. A missing
            // level key logs its own "convert error" line and leaves that field as set by the
            // reset in the caller. There is no lv1 key.
            ParseStructArray_SSvEquipSeriesParam(dictionary, "lv2", ref target.lv2, ref  stringBuilder);
            ParseStructArray_SSvEquipSeriesParam(dictionary, "lv3", ref target.lv3, ref  stringBuilder);
            ParseStructArray_SSvEquipSeriesParam(dictionary, "lv4", ref target.lv4, ref  stringBuilder);
            ParseStructArray_SSvEquipSeriesParam(dictionary, "lv5", ref target.lv5, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvEquipSeries. Messages from the nested level arrays land in the
    /// same builder as this wrapper's own message.
    /// </summary>
    public static void ParseStruct_SSvEquipSeries(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeries target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvEquipSeries();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvEquipSeries_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvEquipSeries. Each element triggers four nested array parses, one per level
    /// key.
    /// </summary>
    public static void ParseStructArray_SSvEquipSeries(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeries[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEquipSeries[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvEquipSeries();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                // Inside this call the nested wrappers replace the lv fields of this element only,
                // since the element is passed by ref.
                ParseStruct_SSvEquipSeries_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvEquipSeries. The nesting depth grows to row, series, level and parameter.
    /// </summary>
    public static void ParseStructArrayArray_SSvEquipSeries(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeries[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEquipSeries[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvEquipSeries[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvEquipSeries();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvEquipSeries_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvEquipSeriesParam from two integer keys. It is reached mostly through the level
    /// arrays of SSvEquipSeries.
    /// </summary>
    private static void ParseStruct_SSvEquipSeriesParam_Core(Dictionary<string, object> dictionary, ref  SSvEquipSeriesParam target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseInt(dictionary, "power", ref target.power, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvEquipSeriesParam.
    /// </summary>
    public static void ParseStruct_SSvEquipSeriesParam(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeriesParam target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvEquipSeriesParam();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvEquipSeriesParam_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvEquipSeriesParam, called by ParseStruct_SSvEquipSeries_Core with the keys
    /// lv2 to lv5 as stName.
    /// </summary>
    public static void ParseStructArray_SSvEquipSeriesParam(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeriesParam[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEquipSeriesParam[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvEquipSeriesParam();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvEquipSeriesParam_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            // When called for a level key, this message names that level, such as "convert error
            // lv3", but not the series it belongs to.
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvEquipSeriesParam.
    /// </summary>
    public static void ParseStructArrayArray_SSvEquipSeriesParam(Dictionary<string, object> dictionary, string stName, ref  SSvEquipSeriesParam[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEquipSeriesParam[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvEquipSeriesParam[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvEquipSeriesParam();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvEquipSeriesParam_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvEffectParam from a mix of integer, string and float keys. The values are stored
    /// as given, with no range or existence checks on the ids or file names.
    /// </summary>
    private static void ParseStruct_SSvEffectParam_Core(Dictionary<string, object> dictionary, ref  SSvEffectParam target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseString(dictionary, "name", ref target.name, ref  stringBuilder);
            ParseString(dictionary, "file", ref target.file, ref  stringBuilder);
            ParseFloat(dictionary, "time", ref target.time, ref  stringBuilder);
            ParseInt(dictionary, "se_id", ref target.se_id, ref  stringBuilder);
            ParseFloat(dictionary, "se_delay", ref target.se_delay, ref  stringBuilder);
            ParseString(dictionary, "script", ref target.script, ref  stringBuilder);
            ParseInt(dictionary, "type", ref target.type, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvEffectParam.
    /// </summary>
    public static void ParseStruct_SSvEffectParam(Dictionary<string, object> dictionary, string stName, ref  SSvEffectParam target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvEffectParam();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvEffectParam_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvEffectParam.
    /// </summary>
    public static void ParseStructArray_SSvEffectParam(Dictionary<string, object> dictionary, string stName, ref  SSvEffectParam[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEffectParam[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvEffectParam();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvEffectParam_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvEffectParam.
    /// </summary>
    public static void ParseStructArrayArray_SSvEffectParam(Dictionary<string, object> dictionary, string stName, ref  SSvEffectParam[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvEffectParam[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvEffectParam[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvEffectParam();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvEffectParam_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }
    /// <summary>
    /// Fills one SSvLoadingTip. Apart from id, every field is read as a string.
    /// </summary>
    private static void ParseStruct_SSvLoadingTip_Core(Dictionary<string, object> dictionary, ref  SSvLoadingTip target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "id", ref target.id, ref  stringBuilder);
            ParseString(dictionary, "title", ref target.title, ref  stringBuilder);
            ParseString(dictionary, "message", ref target.message, ref  stringBuilder);
            ParseString(dictionary, "image_file", ref target.image_file, ref  stringBuilder);
    }

    /// <summary>
    /// Single-value wrapper for SSvLoadingTip.
    /// </summary>
    public static void ParseStruct_SSvLoadingTip(Dictionary<string, object> dictionary, string stName, ref  SSvLoadingTip target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvLoadingTip();
            Dictionary<string, object> stDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvLoadingTip_Core(stDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Array form for SSvLoadingTip. The order of the list is kept in the array.
    /// </summary>
    public static void ParseStructArray_SSvLoadingTip(Dictionary<string, object> dictionary, string stName, ref  SSvLoadingTip[] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvLoadingTip[stDictionaryList.Count];
            int _cnt = 0;
            foreach (object o in stDictionaryList)
            {
                target[_cnt] = new SSvLoadingTip();
                Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                ParseStruct_SSvLoadingTip_Core(stDictionary, ref target[_cnt], ref stringBuilder);
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvLoadingTip.
    /// </summary>
    public static void ParseStructArrayArray_SSvLoadingTip(Dictionary<string, object> dictionary, string stName, ref  SSvLoadingTip[][] target, ref StringBuilder stringBuilder)
    { 
        if (dictionary.ContainsKey(stName))
        {
            List<object> stDictionaryList = (List<object>)dictionary[stName];
            target = new SSvLoadingTip[stDictionaryList.Count][];
            int _cnt = 0;
            foreach ( List<object> oi in stDictionaryList)
            {
                target[_cnt] = new SSvLoadingTip[oi.Count];
                int _cnt_inner = 0;
                foreach (object o in oi)
                {
                    target[_cnt][_cnt_inner] = new SSvLoadingTip();
                    Dictionary<string, object> stDictionary = (Dictionary<string, object>)o;
                    ParseStruct_SSvLoadingTip_Core(stDictionary, ref target[_cnt][_cnt_inner], ref stringBuilder);
                    _cnt_inner ++;
                }
                _cnt ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);

        }
    }

    /// <summary>
    /// Fills one SSvPlayerCombo. It combines a scalar, an array of nested records and a string
    /// array, all logging into the same builder.
    /// </summary>
    private static void ParseStruct_SSvPlayerCombo_Core(Dictionary<string, object> dictionary, ref  SSvPlayerCombo target, ref StringBuilder stringBuilder)
    { 
            ParseInt(dictionary, "type", ref target.type, ref  stringBuilder);
            // combo is a nested record array read through ParseStructArray_SSvPlayerAttack, so
            // each element is itself a dictionary in the source list.
            ParseStructArray_SSvPlayerAttack(dictionary, "combo", ref target.combo, ref  stringBuilder);
            // common is a plain list of strings, read with ParseStringArray rather than a record
            // parser.
            ParseStringArray(dictionary, "common", ref target.common, ref  stringBuilder);
    }

}
