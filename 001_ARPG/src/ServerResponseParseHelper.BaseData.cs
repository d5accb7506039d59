/*
 * Turns string-keyed maps of objects into typed records, one field per key, for each record type
 * declared here. Each type has a private core routine that reads named keys into a record passed
 * by reference. Three public entry points per type look up a key in a parent map and then build
 * either a single record, a one-dimensional array or a jagged array, filling every element through
 * that core routine. One StringBuilder is handed by reference down the whole call chain. When the
 * parent map lacks the requested key, an entry point appends a "convert error" line naming it and
 * leaves the target unchanged. Nesting follows the same path: the ability core passes its "addon"
 * list to the array entry point of another record type.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text;



public partial class ServerResponseParseHelper
{
    /// <summary>
    /// Because the record arrives by ref, callers can pass an array slot such as target[i] and have
    /// that slot filled in place instead of a copy. Each field is read by its own helper call, and
    /// the core itself tests no key and checks nothing between calls.
    /// </summary>
    private static void ParseStruct_SSvTreasureBoxIcon_Core(Dictionary<string, object> dictionary, ref SSvTreasureBoxIcon target, ref StringBuilder stringBuilder)
    {
        // effect_id and icon go through ParseInt and icon_name through ParseString, all with the
        // same dictionary and builder. Each helper receives only its own field by ref, so the
        // order of these calls does not change the result.
        ParseInt(dictionary, "effect_id", ref target.effect_id, ref stringBuilder);
        ParseInt(dictionary, "icon", ref target.icon, ref stringBuilder);
        ParseString(dictionary, "icon_name", ref target.icon_name, ref stringBuilder);
    }

    /// <summary>
    /// Looks up stName in the parent map, and when it is present builds a new record and fills it
    /// from the nested map. The value stored under stName must already be a Dictionary&lt;string,
    /// object&gt;; the cast does no conversion, so any other type throws InvalidCastException.
    /// </summary>
    public static void ParseStruct_SSvTreasureBoxIcon(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBoxIcon target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            // The target is replaced before filling, so nothing from its earlier value carries
            // over into fields the core does not assign.
            target = new SSvTreasureBoxIcon();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvTreasureBoxIcon_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            // A missing key only adds a line to the builder; no exception is raised and the
            // caller's target stays as it was. For example, a stName of "icon" produces the line
            // "convert error icon".
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The value under stName must be a List&lt;object&gt; whose elements are each a
    /// Dictionary&lt;string, object&gt;. The array length equals the list count, so an empty list
    /// yields a zero-length array, not null. For example, a list of three maps gives target.Length
    /// 3, with slots 0 to 2 filled in list order.
    /// </summary>
    public static void ParseStructArray_SSvTreasureBoxIcon(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBoxIcon[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvTreasureBoxIcon[list.Count];
            // foreach supplies no index, so i tracks the slot. It advances once per element, which
            // keeps slot i matched to the i-th list item.
            int i = 0;
            foreach (object item in list)
            {
                // Each slot is constructed first, and then the core writes through ref target[i]
                // directly into the array element.
                target[i] = new SSvTreasureBoxIcon();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvTreasureBoxIcon_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The value must be a list of lists, and each inner list becomes one row that keeps its own
    /// length. For example, [[m1, m2], [m3]] gives target.Length 2, target[0].Length 2 and
    /// target[1].Length 1.
    /// </summary>
    public static void ParseStructArrayArray_SSvTreasureBoxIcon(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBoxIcon[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            // The outer array is assigned to the ref target before any row is built. A failure
            // while building rows therefore leaves the caller holding this array with only the
            // earlier rows filled.
            target = new SSvTreasureBoxIcon[list0.Count][];
            int i = 0;
            // The typed foreach casts every outer element to List<object>. An element of any other
            // type throws InvalidCastException at that point.
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvTreasureBoxIcon[list1.Count];
                // j restarts at zero for every row, so column indices count from the start of that
                // row.
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvTreasureBoxIcon();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvTreasureBoxIcon_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                // i moves to the next row only after every element of the current row has been
                // filled.
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// type, navi and event_id are read as ints and button as a string. To add a field, add one
    /// helper line here with its key; the three entry points all route through this core and need
    /// no change.
    /// </summary>
    private static void ParseStruct_SSvShopType_Core(Dictionary<string, object> dictionary, ref SSvShopType target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
        ParseInt(dictionary, "navi", ref target.navi, ref stringBuilder);
        ParseString(dictionary, "button", ref target.button, ref stringBuilder);
        ParseInt(dictionary, "event_id", ref target.event_id, ref stringBuilder);
    }

    /// <summary>
    /// When stName is absent, the caller's SSvShopType is not touched, so whatever it held before
    /// the call remains.
    /// </summary>
    public static void ParseStruct_SSvShopType(Dictionary<string, object> dictionary, string stName, ref SSvShopType target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvShopType();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvShopType_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Builds one SSvShopType per list entry, in list order. If an entry is not a map, the cast
    /// throws partway through; target already points to the new array, and the slots after the
    /// failing one are never constructed here.
    /// </summary>
    public static void ParseStructArray_SSvShopType(Dictionary<string, object> dictionary, string stName, ref SSvShopType[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvShopType[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvShopType();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvShopType_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The outer list's count sets the number of rows. An inner list that is empty produces a
    /// zero-length row rather than a null one.
    /// </summary>
    public static void ParseStructArrayArray_SSvShopType(Dictionary<string, object> dictionary, string stName, ref SSvShopType[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvShopType[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                // Each row is allocated with its own inner list's count before any of its elements
                // are filled.
                target[i] = new SSvShopType[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvShopType();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvShopType_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Two int fields, "type" and "value", are read into target through ParseInt.
    /// </summary>
    private static void ParseStruct_SSvCpImmediate_Core(Dictionary<string, object> dictionary, ref SSvCpImmediate target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
        ParseInt(dictionary, "value", ref target.value, ref stringBuilder);
    }

    /// <summary>
    /// The nested value is cast rather than converted, so it must already be a
    /// Dictionary&lt;string, object&gt; when it reaches this method.
    /// </summary>
    public static void ParseStruct_SSvCpImmediate(Dictionary<string, object> dictionary, string stName, ref SSvCpImmediate target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvCpImmediate();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvCpImmediate_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The array is sized from the list before the loop runs, so its length always matches the
    /// number of list entries.
    /// </summary>
    public static void ParseStructArray_SSvCpImmediate(Dictionary<string, object> dictionary, string stName, ref SSvCpImmediate[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvCpImmediate[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvCpImmediate();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvCpImmediate_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Rows come from the inner lists and columns from their map entries. Each element is created
    /// before the core fills it through ref target[i][j].
    /// </summary>
    public static void ParseStructArrayArray_SSvCpImmediate(Dictionary<string, object> dictionary, string stName, ref SSvCpImmediate[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvCpImmediate[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvCpImmediate[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvCpImmediate();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvCpImmediate_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Six int settings are read, one ParseInt call per key. Each call writes only its own field,
    /// so a key absent from the map does not affect the other five calls.
    /// </summary>
    private static void ParseStruct_SSvSvDef_Core(Dictionary<string, object> dictionary, ref SSvSvDef target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "stp_heal_sec", ref target.stp_heal_sec, ref stringBuilder);
        ParseInt(dictionary, "card_limit_max", ref target.card_limit_max, ref stringBuilder);
        ParseInt(dictionary, "card_limit_add", ref target.card_limit_add, ref stringBuilder);
        ParseInt(dictionary, "friend_limit_max", ref target.friend_limit_max, ref stringBuilder);
        ParseInt(dictionary, "friend_limit_add", ref target.friend_limit_add, ref stringBuilder);
        ParseInt(dictionary, "chara_edit_flora", ref target.chara_edit_flora, ref stringBuilder);
    }

    /// <summary>
    /// Fills SSvSvDef from the map stored under stName, or logs "convert error" plus that name when
    /// the key is absent.
    /// </summary>
    public static void ParseStruct_SSvSvDef(Dictionary<string, object> dictionary, string stName, ref SSvSvDef target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvSvDef();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvSvDef_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// One SSvSvDef is produced per map in the list; for example, two maps give a two-element array
    /// in the same order.
    /// </summary>
    public static void ParseStructArray_SSvSvDef(Dictionary<string, object> dictionary, string stName, ref SSvSvDef[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvSvDef[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvSvDef();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvSvDef_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvSvDef: rows follow the outer list and the elements of each row follow its
    /// inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvSvDef(Dictionary<string, object> dictionary, string stName, ref SSvSvDef[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvSvDef[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvSvDef[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvSvDef();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvSvDef_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Mixes value kinds: id is an int, light_probes is read through ParseFloat, and model, minimap
    /// and env_sound are strings. When a field's type changes, the helper used here must change to
    /// match it.
    /// </summary>
    private static void ParseStruct_SSvStageModel_Core(Dictionary<string, object> dictionary, ref SSvStageModel target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
        ParseString(dictionary, "model", ref target.model, ref stringBuilder);
        ParseString(dictionary, "minimap", ref target.minimap, ref stringBuilder);
        ParseFloat(dictionary, "light_probes", ref target.light_probes, ref stringBuilder);
        ParseString(dictionary, "env_sound", ref target.env_sound, ref stringBuilder);
    }

    /// <summary>
    /// A present key gets a newly constructed SSvStageModel, and an absent key only appends an
    /// error line.
    /// </summary>
    public static void ParseStruct_SSvStageModel(Dictionary<string, object> dictionary, string stName, ref SSvStageModel target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvStageModel();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvStageModel_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// i and the slot it indexes move together, so the k-th map in the list always lands in
    /// target[k].
    /// </summary>
    public static void ParseStructArray_SSvStageModel(Dictionary<string, object> dictionary, string stName, ref SSvStageModel[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvStageModel[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvStageModel();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvStageModel_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Allocates rows before filling them; an empty outer list gives a zero-length outer array.
    /// </summary>
    public static void ParseStructArrayArray_SSvStageModel(Dictionary<string, object> dictionary, string stName, ref SSvStageModel[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvStageModel[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvStageModel[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvStageModel();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvStageModel_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// time, from and to are read through ParseLong into 64-bit fields, while action uses ParseInt
    /// and file and action_value use ParseString.
    /// </summary>
    private static void ParseStruct_SSvGameDataHomeBanner_Core(Dictionary<string, object> dictionary, ref SSvGameDataHomeBanner target, ref StringBuilder stringBuilder)
    {
        ParseString(dictionary, "file", ref target.file, ref stringBuilder);
        ParseLong(dictionary, "time", ref target.time, ref stringBuilder);
        ParseLong(dictionary, "from", ref target.from, ref stringBuilder);
        ParseLong(dictionary, "to", ref target.to, ref stringBuilder);
        ParseInt(dictionary, "action", ref target.action, ref stringBuilder);
        ParseString(dictionary, "action_value", ref target.action_value, ref stringBuilder);
    }

    /// <summary>
    /// The nested map replaces the whole banner record; fields the core does not assign do not keep
    /// their previous contents.
    /// </summary>
    public static void ParseStruct_SSvGameDataHomeBanner(Dictionary<string, object> dictionary, string stName, ref SSvGameDataHomeBanner target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvGameDataHomeBanner();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvGameDataHomeBanner_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Banner records are produced in the same order as the entries of the server list under
    /// stName.
    /// </summary>
    public static void ParseStructArray_SSvGameDataHomeBanner(Dictionary<string, object> dictionary, string stName, ref SSvGameDataHomeBanner[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvGameDataHomeBanner[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvGameDataHomeBanner();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvGameDataHomeBanner_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for banners. A non-list outer element or a non-map inner element stops the build
    /// with an InvalidCastException.
    /// </summary>
    public static void ParseStructArrayArray_SSvGameDataHomeBanner(Dictionary<string, object> dictionary, string stName, ref SSvGameDataHomeBanner[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvGameDataHomeBanner[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvGameDataHomeBanner[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvGameDataHomeBanner();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvGameDataHomeBanner_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// id and enable_flag are both read as ints.
    /// </summary>
    private static void ParseStruct_SSvMenuInfo_Core(Dictionary<string, object> dictionary, ref SSvMenuInfo target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
        ParseInt(dictionary, "enable_flag", ref target.enable_flag, ref stringBuilder);
    }

    /// <summary>
    /// Only one key lookup is made in the parent map; all field lookups then take place inside the
    /// nested map.
    /// </summary>
    public static void ParseStruct_SSvMenuInfo(Dictionary<string, object> dictionary, string stName, ref SSvMenuInfo target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvMenuInfo();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvMenuInfo_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The array length comes from the list count before any element is parsed.
    /// </summary>
    public static void ParseStructArray_SSvMenuInfo(Dictionary<string, object> dictionary, string stName, ref SSvMenuInfo[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvMenuInfo[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvMenuInfo();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvMenuInfo_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvMenuInfo. The index j is reset for each row, so rows of different lengths
    /// are handled.
    /// </summary>
    public static void ParseStructArrayArray_SSvMenuInfo(Dictionary<string, object> dictionary, string stName, ref SSvMenuInfo[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvMenuInfo[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvMenuInfo[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvMenuInfo();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvMenuInfo_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads an int "id" and a string "name".
    /// </summary>
    private static void ParseStruct_SSvTreasureBox_Core(Dictionary<string, object> dictionary, ref SSvTreasureBox target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
        ParseString(dictionary, "name", ref target.name, ref stringBuilder);
    }

    /// <summary>
    /// This method logs an error for a missing stName but does not check the nested keys itself;
    /// those are handled inside the core calls.
    /// </summary>
    public static void ParseStruct_SSvTreasureBox(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBox target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvTreasureBox();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvTreasureBox_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Builds one SSvTreasureBox per entry, with the running index i keeping slots and list entries
    /// aligned.
    /// </summary>
    public static void ParseStructArray_SSvTreasureBox(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBox[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvTreasureBox[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvTreasureBox();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvTreasureBox_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// The outer array is assigned first, and each row is then sized from its own inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvTreasureBox(Dictionary<string, object> dictionary, string stName, ref SSvTreasureBox[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvTreasureBox[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvTreasureBox[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvTreasureBox();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvTreasureBox_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// id is read as an int, name and data as strings, and scale through ParseFloat.
    /// </summary>
    private static void ParseStruct_SSvEnemyModel_Core(Dictionary<string, object> dictionary, ref SSvEnemyModel target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
        ParseString(dictionary, "name", ref target.name, ref stringBuilder);
        ParseString(dictionary, "data", ref target.data, ref stringBuilder);
        ParseFloat(dictionary, "scale", ref target.scale, ref stringBuilder);
    }

    /// <summary>
    /// The value under stName must be a Dictionary&lt;string, object&gt;, or the cast throws
    /// InvalidCastException before any field is read.
    /// </summary>
    public static void ParseStruct_SSvEnemyModel(Dictionary<string, object> dictionary, string stName, ref SSvEnemyModel target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvEnemyModel();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvEnemyModel_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// An empty list under stName gives an empty SSvEnemyModel array rather than leaving target
    /// unchanged.
    /// </summary>
    public static void ParseStructArray_SSvEnemyModel(Dictionary<string, object> dictionary, string stName, ref SSvEnemyModel[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvEnemyModel[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvEnemyModel();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvEnemyModel_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// For example, [[a], [], [b, c]] gives rows of length 1, 0 and 2, in that order.
    /// </summary>
    public static void ParseStructArrayArray_SSvEnemyModel(Dictionary<string, object> dictionary, string stName, ref SSvEnemyModel[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvEnemyModel[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvEnemyModel[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvEnemyModel();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvEnemyModel_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Three scalar fields are read first, then the nested "addon" list. The same builder is passed
    /// on, so lines logged while parsing addon data go into the same log as this record's.
    /// </summary>
    private static void ParseStruct_SSvAbility_Core(Dictionary<string, object> dictionary, ref SSvAbility target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
        ParseString(dictionary, "name", ref target.name, ref stringBuilder);
        ParseString(dictionary, "info", ref target.info, ref stringBuilder);
        // The "addon" key is looked up inside this ability's own map, not in the parent map, and
        // the resulting array is written straight into target.addon by ref.
        ParseStructArray_SSvAddonParam(dictionary, "addon", ref target.addon, ref stringBuilder);
    }

    /// <summary>
    /// The same lookup-then-fill pattern as the other types, except that filling also descends into
    /// the addon list through the core.
    /// </summary>
    public static void ParseStruct_SSvAbility(Dictionary<string, object> dictionary, string stName, ref SSvAbility target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvAbility();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvAbility_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Each ability in the list runs its own addon parse, so the builder gathers lines from every
    /// element and every nested list.
    /// </summary>
    public static void ParseStructArray_SSvAbility(Dictionary<string, object> dictionary, string stName, ref SSvAbility[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvAbility[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvAbility();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvAbility_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for abilities. One call here walks the outer list, the inner lists and each
    /// ability's addon list, all sharing one builder.
    /// </summary>
    public static void ParseStructArrayArray_SSvAbility(Dictionary<string, object> dictionary, string stName, ref SSvAbility[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvAbility[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvAbility[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvAbility();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvAbility_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads an int "k" and a string "v" into the record.
    /// </summary>
    private static void ParseStruct_SSvBaseData_Core(Dictionary<string, object> dictionary, ref SSvBaseData target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "k", ref target.k, ref stringBuilder);
        ParseString(dictionary, "v", ref target.v, ref stringBuilder);
    }

    /// <summary>
    /// When stName is absent, the error line names that key and the SSvBaseData passed by the
    /// caller keeps its prior value.
    /// </summary>
    public static void ParseStruct_SSvBaseData(Dictionary<string, object> dictionary, string stName, ref SSvBaseData target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvBaseData();
            Dictionary<string, object> dict = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvBaseData_Core(dict, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Produces one SSvBaseData per map, in list order; for example, two maps give target[0] and
    /// target[1].
    /// </summary>
    public static void ParseStructArray_SSvBaseData(Dictionary<string, object> dictionary, string stName, ref SSvBaseData[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvBaseData[list.Count];
            int i = 0;
            foreach (object item in list)
            {
                target[i] = new SSvBaseData();
                Dictionary<string, object> dict = (Dictionary<string, object>)item;
                ParseStruct_SSvBaseData_Core(dict, ref target[i], ref stringBuilder);
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Jagged form for SSvBaseData. Rows may differ in length, and each element is created before
    /// the core fills it in place.
    /// </summary>
    public static void ParseStructArrayArray_SSvBaseData(Dictionary<string, object> dictionary, string stName, ref SSvBaseData[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> list0 = (List<object>)dictionary[stName];
            target = new SSvBaseData[list0.Count][];
            int i = 0;
            foreach (List<object> list1 in list0)
            {
                target[i] = new SSvBaseData[list1.Count];
                int j = 0;
                foreach (object item in list1)
                {
                    target[i][j] = new SSvBaseData();
                    Dictionary<string, object> dict = (Dictionary<string, object>)item;
                    ParseStruct_SSvBaseData_Core(dict, ref target[i][j], ref stringBuilder);
                    j++;
                }
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
}
