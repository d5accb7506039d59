/*
 * Converts trees of Dictionary<string, object> and List<object> values into SSv objects, looking
 * each field up by a fixed string key. For each type there is a private _Core method and several
 * public wrappers. The _Core method copies the keyed values into an instance it is given, using
 * ParseInt, ParseLong, ParseString and the other field helpers. The wrappers find a key, create a
 * single instance, a flat array or a jagged array, and hand each nested dictionary to that core.
 * Composite types call the other wrappers, so one call can descend several levels. When a
 * wrapper's key is missing, it only appends a "convert error" line to the StringBuilder that every
 * call shares; a value of the wrong shape raises an exception instead.
 */
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
    /// <summary>
    /// Reads the list stored under stName and replaces target with an array holding one new
    /// SSvPlayerDataPubInfo per element, in list order. Each element's dictionary is filled by
    /// ParseStruct_SSvPlayerDataPubInfo_Core. If stName is absent, target keeps whatever the caller
    /// passed in and only the error line is logged. An empty list gives a zero-length array, not
    /// null.
    /// </summary>
    public static void ParseStructArray_SSvPlayerDataPubInfo(Dictionary<string, object> dictionary, string stName, ref SSvPlayerDataPubInfo[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            // The value must be a List<object>; any other non-null type throws
            // InvalidCastException here. A null value passes the cast but then fails with
            // NullReferenceException at Count on the next line.
            List<object> arrayList = (List<object>)dictionary[stName];
            // The array is sized from the list count, and index advances once per element, so it
            // never passes the last slot: a three-element list is written at 0, 1 and 2. Because
            // target is a ref parameter, the caller already sees this new array, even if a later
            // element throws.
            target = new SSvPlayerDataPubInfo[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                // Each slot gets a fresh instance, so any field the core leaves unset keeps its
                // default rather than a value from another element.
                target[index] = new SSvPlayerDataPubInfo();
                // Each element must itself be a Dictionary<string, object>. A bare number or
                // string throws InvalidCastException and ends the loop, leaving the caller with a
                // partly filled array whose later slots were never assigned.
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvPlayerDataPubInfo_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            // No exception is raised, so a caller that ignores the builder cannot tell that target
            // was left unchanged.
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Builds a jagged array from a list of lists. The outer length comes from the outer list, and
    /// each row is sized from its own inner list, so [[a, b], [c]] becomes rows of length 2 and 1.
    /// Every leaf dictionary goes through ParseStruct_SSvPlayerDataPubInfo_Core, and an empty inner
    /// list gives an empty row.
    /// </summary>
    public static void ParseStructArrayArray_SSvPlayerDataPubInfo(Dictionary<string, object> dictionary, string stName, ref SSvPlayerDataPubInfo[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvPlayerDataPubInfo[objectList.Count][];
            int index = 0;
            // The foreach casts each outer element to List<object>. A row that is a dictionary or
            // a scalar throws InvalidCastException at this point, and a null row fails at Count on
            // the next line.
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvPlayerDataPubInfo[arrayList.Count];
                // index2 restarts at zero for every row while index counts rows, so
                // target[index][index2] always names the leaf being filled; for the example above,
                // the pairs are (0,0), (0,1) and (1,0).
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvPlayerDataPubInfo();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvPlayerDataPubInfo_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Copies the seven present fields from one dictionary into target. uid and time go through
    /// ParseLong, and the others through ParseInt or ParseString. The results are not checked, so
    /// every call runs in turn. Each wrapper below passes a newly constructed instance, so fields
    /// the helpers leave unset keep their defaults.
    /// </summary>
    private static void ParseStruct_SSvPresentData_Core(Dictionary<string, object> dictionary, ref SSvPresentData target, ref StringBuilder stringBuilder)
    {
        ParseLong(dictionary, "uid", ref target.uid, ref stringBuilder);
        ParseInt(dictionary, "item_stdid", ref target.item_stdid, ref stringBuilder);
        ParseInt(dictionary, "item_num", ref target.item_num, ref stringBuilder);
        ParseString(dictionary, "item_name", ref target.item_name, ref stringBuilder);
        ParseString(dictionary, "description", ref target.description, ref stringBuilder);
        ParseLong(dictionary, "time", ref target.time, ref stringBuilder);
        ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
    }

    /// <summary>
    /// Looks up stName, replaces target with a new SSvPresentData and fills it from the nested
    /// dictionary stored there. When the key exists, anything the caller had in target is
    /// discarded; when it is absent, the caller's value is kept and an error line is appended.
    /// </summary>
    public static void ParseStruct_SSvPresentData(Dictionary<string, object> dictionary, string stName, ref SSvPresentData target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            // target is replaced before the cast on the next line. If that value is not a
            // Dictionary<string, object>, the InvalidCastException leaves the caller holding a
            // fresh default instance, not the old one.
            target = new SSvPresentData();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvPresentData_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// Uses the same list-to-array walk as the player info version, producing one SSvPresentData
    /// per element. For example, a key holding two present dictionaries gives an array of length 2
    /// filled at indices 0 and 1.
    /// </summary>
    public static void ParseStructArray_SSvPresentData(Dictionary<string, object> dictionary, string stName, ref SSvPresentData[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvPresentData[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                // Each slot is constructed before the core runs, so the core always receives a
                // real instance through the ref array element.
                target[index] = new SSvPresentData();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvPresentData_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged form for presents. Each leaf is created new and filled by
    /// ParseStruct_SSvPresentData_Core, and rows may have different lengths, including zero.
    /// </summary>
    public static void ParseStructArrayArray_SSvPresentData(Dictionary<string, object> dictionary, string stName, ref SSvPresentData[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvPresentData[objectList.Count][];
            int index = 0;
            // The explicit List<object> type in this foreach performs the cast for each row, so
            // any row of another type throws here.
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvPresentData[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvPresentData();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvPresentData_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads six world keys: world_id, width and height through ParseInt, and title, file_icon and
    /// file_map through ParseString. Each call gets its own key and its own field by ref, and none
    /// reads a value written by another.
    /// </summary>
    private static void ParseStruct_SSvQuestWorld_Core(Dictionary<string, object> dictionary, ref SSvQuestWorld target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "world_id", ref target.world_id, ref stringBuilder);
        ParseString(dictionary, "title", ref target.title, ref stringBuilder);
        ParseString(dictionary, "file_icon", ref target.file_icon, ref stringBuilder);
        ParseString(dictionary, "file_map", ref target.file_map, ref stringBuilder);
        ParseInt(dictionary, "width", ref target.width, ref stringBuilder);
        ParseInt(dictionary, "height", ref target.height, ref stringBuilder);
    }

    /// <summary>
    /// Wrapper for one world stored under stName. On success, the caller's previous world is
    /// replaced entirely; on a missing key, the caller's world stays as it was and "convert error "
    /// plus stName is logged.
    /// </summary>
    public static void ParseStruct_SSvQuestWorld(Dictionary<string, object> dictionary, string stName, ref SSvQuestWorld target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvQuestWorld();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvQuestWorld_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// Converts a list of world dictionaries into an SSvQuestWorld array of the same length and
    /// order. A missing key leaves target unchanged, so a caller that passed null still has null
    /// afterwards.
    /// </summary>
    public static void ParseStructArray_SSvQuestWorld(Dictionary<string, object> dictionary, string stName, ref SSvQuestWorld[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvQuestWorld[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                target[index] = new SSvQuestWorld();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvQuestWorld_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged array of worlds. Each inner list becomes a row of its own length, and every leaf is
    /// parsed by ParseStruct_SSvQuestWorld_Core.
    /// </summary>
    public static void ParseStructArrayArray_SSvQuestWorld(Dictionary<string, object> dictionary, string stName, ref SSvQuestWorld[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvQuestWorld[objectList.Count][];
            int index = 0;
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvQuestWorld[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvQuestWorld();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvQuestWorld_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Fills nineteen area fields, all through ParseInt or ParseString, with no long values and no
    /// nested structures, so this core never calls into another struct parser. world_id is copied
    /// as a plain int, and nothing here checks it against any parsed SSvQuestWorld.
    /// </summary>
    private static void ParseStruct_SSvQuestArea_Core(Dictionary<string, object> dictionary, ref SSvQuestArea target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "area_id", ref target.area_id, ref stringBuilder);
        ParseInt(dictionary, "world_id", ref target.world_id, ref stringBuilder);
        ParseString(dictionary, "title", ref target.title, ref stringBuilder);
        ParseString(dictionary, "info", ref target.info, ref stringBuilder);
        ParseString(dictionary, "file_icon", ref target.file_icon, ref stringBuilder);
        ParseString(dictionary, "file_bg", ref target.file_bg, ref stringBuilder);
        ParseInt(dictionary, "pos_x", ref target.pos_x, ref stringBuilder);
        ParseInt(dictionary, "pos_y", ref target.pos_y, ref stringBuilder);
        ParseInt(dictionary, "limit_lv", ref target.limit_lv, ref stringBuilder);
        ParseInt(dictionary, "limit_attr", ref target.limit_attr, ref stringBuilder);
        ParseInt(dictionary, "limit_weapon", ref target.limit_weapon, ref stringBuilder);
        ParseString(dictionary, "limit_text", ref target.limit_text, ref stringBuilder);
        ParseInt(dictionary, "event_id", ref target.event_id, ref stringBuilder);
        ParseString(dictionary, "file_banner", ref target.file_banner, ref stringBuilder);
        ParseString(dictionary, "event_url", ref target.event_url, ref stringBuilder);
        ParseInt(dictionary, "is_next", ref target.is_next, ref stringBuilder);
        ParseInt(dictionary, "is_clear", ref target.is_clear, ref stringBuilder);
        ParseInt(dictionary, "is_new", ref target.is_new, ref stringBuilder);
        ParseInt(dictionary, "is_comp", ref target.is_comp, ref stringBuilder);
    }

    /// <summary>
    /// Single-area wrapper: it creates a new SSvQuestArea, casts the value under stName to a
    /// dictionary and hands it to ParseStruct_SSvQuestArea_Core. A missing key only logs.
    /// </summary>
    public static void ParseStruct_SSvQuestArea(Dictionary<string, object> dictionary, string stName, ref SSvQuestArea target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvQuestArea();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvQuestArea_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// List form for areas. Element order is kept, so position i in the array is position i in the
    /// source list; nothing here sorts or filters.
    /// </summary>
    public static void ParseStructArray_SSvQuestArea(Dictionary<string, object> dictionary, string stName, ref SSvQuestArea[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvQuestArea[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                // The new instance is stored in the array before the core fills it through ref
                // target[index], so the filled values land in the array slot itself.
                target[index] = new SSvQuestArea();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvQuestArea_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged array of areas, built row by row. A two-row source of [[x], []] gives one row of
    /// length 1 and one empty row.
    /// </summary>
    public static void ParseStructArrayArray_SSvQuestArea(Dictionary<string, object> dictionary, string stName, ref SSvQuestArea[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvQuestArea[objectList.Count][];
            int index = 0;
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvQuestArea[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvQuestArea();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvQuestArea_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Fills the largest of these types from sixty-three keys, mostly through ParseInt and
    /// ParseString. effective_from, effective_to and time_limit go through ParseLong, file_items
    /// and asset_bundle through ParseStringArray, and ext through ParseStructArray_SSvQuestExtInfo,
    /// so this core also descends into a nested list of dictionaries.
    /// </summary>
    private static void ParseStruct_SSvQuestDungeon_Core(Dictionary<string, object> dictionary, ref SSvQuestDungeon target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "dungeon_id", ref target.dungeon_id, ref stringBuilder);
        ParseInt(dictionary, "world_id", ref target.world_id, ref stringBuilder);
        ParseInt(dictionary, "area_id", ref target.area_id, ref stringBuilder);
        ParseInt(dictionary, "priority", ref target.priority, ref stringBuilder);
        ParseInt(dictionary, "attr", ref target.attr, ref stringBuilder);
        ParseString(dictionary, "title", ref target.title, ref stringBuilder);
        ParseInt(dictionary, "enemy_level", ref target.enemy_level, ref stringBuilder);
        ParseInt(dictionary, "unmached_recommended_tp", ref target.unmached_recommended_tp, ref stringBuilder);
        ParseInt(dictionary, "forced_march", ref target.forced_march, ref stringBuilder);
        ParseInt(dictionary, "stp", ref target.stp, ref stringBuilder);
        ParseInt(dictionary, "config", ref target.config, ref stringBuilder);
        ParseInt(dictionary, "is_multi", ref target.is_multi, ref stringBuilder);
        ParseInt(dictionary, "dungeon_type", ref target.dungeon_type, ref stringBuilder);
        ParseString(dictionary, "file_icon", ref target.file_icon, ref stringBuilder);
        ParseString(dictionary, "file_area_bg", ref target.file_area_bg, ref stringBuilder);
        ParseString(dictionary, "view_stage", ref target.view_stage, ref stringBuilder);
        ParseString(dictionary, "message", ref target.message, ref stringBuilder);
        ParseString(dictionary, "info", ref target.info, ref stringBuilder);
        // These are read as long, not int, and are copied without any comparison between the two.
        ParseLong(dictionary, "effective_from", ref target.effective_from, ref stringBuilder);
        ParseLong(dictionary, "effective_to", ref target.effective_to, ref stringBuilder);
        ParseInt(dictionary, "start_type", ref target.start_type, ref stringBuilder);
        ParseInt(dictionary, "limit_level", ref target.limit_level, ref stringBuilder);
        ParseString(dictionary, "limit_level_txt", ref target.limit_level_txt, ref stringBuilder);
        ParseInt(dictionary, "limit_attr", ref target.limit_attr, ref stringBuilder);
        ParseString(dictionary, "limit_attr_txt", ref target.limit_attr_txt, ref stringBuilder);
        ParseInt(dictionary, "limit_weapon", ref target.limit_weapon, ref stringBuilder);
        ParseString(dictionary, "limit_weapon_txt", ref target.limit_weapon_txt, ref stringBuilder);
        ParseInt(dictionary, "comp_open1", ref target.comp_open1, ref stringBuilder);
        ParseInt(dictionary, "comp_max", ref target.comp_max, ref stringBuilder);
        ParseInt(dictionary, "comp1_prize_id", ref target.comp1_prize_id, ref stringBuilder);
        ParseInt(dictionary, "comp1_prize_num", ref target.comp1_prize_num, ref stringBuilder);
        ParseInt(dictionary, "comp1_box_type", ref target.comp1_box_type, ref stringBuilder);
        ParseInt(dictionary, "comp2_prize_id", ref target.comp2_prize_id, ref stringBuilder);
        ParseInt(dictionary, "comp2_prize_num", ref target.comp2_prize_num, ref stringBuilder);
        ParseInt(dictionary, "comp2_box_type", ref target.comp2_box_type, ref stringBuilder);
        ParseInt(dictionary, "tower_lv", ref target.tower_lv, ref stringBuilder);
        ParseInt(dictionary, "tower_max", ref target.tower_max, ref stringBuilder);
        ParseLong(dictionary, "time_limit", ref target.time_limit, ref stringBuilder);
        // Calls run from top to bottom. If this nested parse throws, fields read before it already
        // hold values, while file_items and every later field stay at their defaults.
        ParseStructArray_SSvQuestExtInfo(dictionary, "ext", ref target.ext, ref stringBuilder);
        ParseStringArray(dictionary, "file_items", ref target.file_items, ref stringBuilder);
        ParseInt(dictionary, "comp_num", ref target.comp_num, ref stringBuilder);
        ParseInt(dictionary, "nb_try", ref target.nb_try, ref stringBuilder);
        ParseInt(dictionary, "nb_clear", ref target.nb_clear, ref stringBuilder);
        ParseInt(dictionary, "nb_view", ref target.nb_view, ref stringBuilder);
        ParseInt(dictionary, "is_close", ref target.is_close, ref stringBuilder);
        ParseString(dictionary, "friend_name", ref target.friend_name, ref stringBuilder);
        ParseInt(dictionary, "friend_num", ref target.friend_num, ref stringBuilder);
        ParseInt(dictionary, "friend_time", ref target.friend_time, ref stringBuilder);
        ParseStringArray(dictionary, "asset_bundle", ref target.asset_bundle, ref stringBuilder);
        ParseInt(dictionary, "urgent", ref target.urgent, ref stringBuilder);
        ParseInt(dictionary, "key_item_id", ref target.key_item_id, ref stringBuilder);
        ParseString(dictionary, "no_key_mes", ref target.no_key_mes, ref stringBuilder);
        ParseInt(dictionary, "today_limit", ref target.today_limit, ref stringBuilder);
        ParseInt(dictionary, "today_count", ref target.today_count, ref stringBuilder);
        ParseInt(dictionary, "consume_item", ref target.consume_item, ref stringBuilder);
        ParseInt(dictionary, "consume_num", ref target.consume_num, ref stringBuilder);
        ParseString(dictionary, "consume_name", ref target.consume_name, ref stringBuilder);
        ParseInt(dictionary, "gacha_id", ref target.gacha_id, ref stringBuilder);
        ParseString(dictionary, "message_id", ref target.message_id, ref stringBuilder);
        ParseInt(dictionary, "weapon_id", ref target.weapon_id, ref stringBuilder);
        ParseInt(dictionary, "continue_num", ref target.continue_num, ref stringBuilder);
        ParseInt(dictionary, "boss_hp", ref target.boss_hp, ref stringBuilder);
        ParseInt(dictionary, "boss_max_hp", ref target.boss_max_hp, ref stringBuilder);
    }

    /// <summary>
    /// Also used by ParseStruct_SSvQuestDungeonJoin_Core for its "dungeon" key. A join with no
    /// dungeon entry therefore logs "convert error dungeon" and leaves the join's dungeon field at
    /// the default it got when the join was constructed.
    /// </summary>
    public static void ParseStruct_SSvQuestDungeon(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeon target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvQuestDungeon();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvQuestDungeon_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// Converts a list of dungeon dictionaries into an array of the same length. Each element runs
    /// the full sixty-three-key core, including its nested ext list.
    /// </summary>
    public static void ParseStructArray_SSvQuestDungeon(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeon[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvQuestDungeon[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                target[index] = new SSvQuestDungeon();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvQuestDungeon_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged array of dungeons. Rows are sized independently, and each leaf is filled by
    /// ParseStruct_SSvQuestDungeon_Core.
    /// </summary>
    public static void ParseStructArrayArray_SSvQuestDungeon(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeon[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvQuestDungeon[objectList.Count][];
            int index = 0;
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvQuestDungeon[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvQuestDungeon();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvQuestDungeon_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Mixes scalar fields with two nested objects. dungeon is read by ParseStruct_SSvQuestDungeon
    /// and bonus by ParseStruct_SSvQuestBonus, and each looks up its own key in this same
    /// dictionary and goes one level down. stp here comes from the join dictionary itself, separate
    /// from the stp inside the nested dungeon.
    /// </summary>
    private static void ParseStruct_SSvQuestDungeonJoin_Core(Dictionary<string, object> dictionary, ref SSvQuestDungeonJoin target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "state", ref target.state, ref stringBuilder);
        ParseString(dictionary, "actor_name", ref target.actor_name, ref stringBuilder);
        ParseInt(dictionary, "actor_stdid", ref target.actor_stdid, ref stringBuilder);
        ParseLong(dictionary, "ticket_id", ref target.ticket_id, ref stringBuilder);
        ParseLong(dictionary, "create_time", ref target.create_time, ref stringBuilder);
        // The whole join dictionary is passed in, and the wrapper takes the dungeon's own
        // dictionary from under the "dungeon" key. That way the join's stp and the dungeon's stp
        // are read from different dictionaries.
        ParseStruct_SSvQuestDungeon(dictionary, "dungeon", ref target.dungeon, ref stringBuilder);
        ParseStruct_SSvQuestBonus(dictionary, "bonus", ref target.bonus, ref stringBuilder);
        ParseInt(dictionary, "friend_state", ref target.friend_state, ref stringBuilder);
        ParseLong(dictionary, "collect_limit", ref target.collect_limit, ref stringBuilder);
        ParseInt(dictionary, "stp", ref target.stp, ref stringBuilder);
    }

    /// <summary>
    /// Single-join wrapper. A join found under stName is rebuilt from scratch, including its nested
    /// dungeon and bonus, so no field of an earlier join object survives.
    /// </summary>
    public static void ParseStruct_SSvQuestDungeonJoin(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeonJoin target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvQuestDungeonJoin();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvQuestDungeonJoin_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// List form for joins. Each element is a complete join, with its own nested dungeon and bonus
    /// parsed in turn.
    /// </summary>
    public static void ParseStructArray_SSvQuestDungeonJoin(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeonJoin[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvQuestDungeonJoin[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                target[index] = new SSvQuestDungeonJoin();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvQuestDungeonJoin_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged array of joins. The outer list supplies rows and each inner list supplies the joins
    /// in that row.
    /// </summary>
    public static void ParseStructArrayArray_SSvQuestDungeonJoin(Dictionary<string, object> dictionary, string stName, ref SSvQuestDungeonJoin[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvQuestDungeonJoin[objectList.Count][];
            int index = 0;
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvQuestDungeonJoin[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvQuestDungeonJoin();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvQuestDungeonJoin_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads three fields: card_id through ParseLong, and pre_lv and post_lv through ParseInt.
    /// ParseStruct_SSvQuestEnd_Core reaches this core through ParseStructArray_SSvOrbLvup for its
    /// orb_lv list.
    /// </summary>
    private static void ParseStruct_SSvOrbLvup_Core(Dictionary<string, object> dictionary, ref SSvOrbLvup target, ref StringBuilder stringBuilder)
    {
        ParseLong(dictionary, "card_id", ref target.card_id, ref stringBuilder);
        ParseInt(dictionary, "pre_lv", ref target.pre_lv, ref stringBuilder);
        ParseInt(dictionary, "post_lv", ref target.post_lv, ref stringBuilder);
    }

    /// <summary>
    /// Single-entry wrapper for an orb level change stored under stName. A missing key logs and
    /// leaves target as passed.
    /// </summary>
    public static void ParseStruct_SSvOrbLvup(Dictionary<string, object> dictionary, string stName, ref SSvOrbLvup target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvOrbLvup();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvOrbLvup_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// Called by ParseStruct_SSvQuestEnd_Core with the key "orb_lv". A result with two orb entries
    /// gives a two-element array. A result without orb_lv logs "convert error orb_lv" and leaves
    /// that field unchanged.
    /// </summary>
    public static void ParseStructArray_SSvOrbLvup(Dictionary<string, object> dictionary, string stName, ref SSvOrbLvup[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvOrbLvup[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                target[index] = new SSvOrbLvup();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvOrbLvup_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    
    /// <summary>
    /// Jagged array of orb level entries, built like the other jagged parsers, with one row per
    /// inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvOrbLvup(Dictionary<string, object> dictionary, string stName, ref SSvOrbLvup[][] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> objectList = (List<object>)dictionary[stName];
            target = new SSvOrbLvup[objectList.Count][];
            int index = 0;
            foreach(List<object> arrayList in objectList)
            {
                target[index] = new SSvOrbLvup[arrayList.Count];
                int index2 = 0;
                foreach(object obj in arrayList)
                {
                    target[index][index2] = new SSvOrbLvup();
                    Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                    ParseStruct_SSvOrbLvup_Core(detailDictionary, ref target[index][index2], ref stringBuilder);

                    index2++;
                }
                index++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }

    /// <summary>
    /// Reads a quest result made of ints and longs plus several nested pieces. reward_box_list goes
    /// through ParseStructArray_SSvQuestRewardBox, xlink through ParseStructArray_SSvQuestXlink,
    /// bonus through ParseStruct_SSvQuestBonus, orb_lv through ParseStructArray_SSvOrbLvup and
    /// orb_del through ParseLongArray. Values are copied as given; nothing compares before_money
    /// with after_money or before_hunt with after_hunt.
    /// </summary>
    private static void ParseStruct_SSvQuestEnd_Core(Dictionary<string, object> dictionary, ref SSvQuestEnd target, ref StringBuilder stringBuilder)
    {
        ParseInt(dictionary, "player_before_exp_per", ref target.player_before_exp_per, ref stringBuilder);
        ParseInt(dictionary, "player_after_exp_per", ref target.player_after_exp_per, ref stringBuilder);
        ParseInt(dictionary, "add_player_exp", ref target.add_player_exp, ref stringBuilder);
        ParseInt(dictionary, "rest_player_exp", ref target.rest_player_exp, ref stringBuilder);
        ParseInt(dictionary, "after_money", ref target.after_money, ref stringBuilder);
        ParseInt(dictionary, "before_money", ref target.before_money, ref stringBuilder);
        ParseInt(dictionary, "clear_bonus", ref target.clear_bonus, ref stringBuilder);
        // This nested list is read early in the sequence. If it throws, none of the later fields,
        // such as the state_ values or chat_name, are filled.
        ParseStructArray_SSvQuestRewardBox(dictionary, "reward_box_list", ref target.reward_box_list, ref stringBuilder);
        ParseInt(dictionary, "is_high_speed", ref target.is_high_speed, ref stringBuilder);
        ParseInt(dictionary, "hunt_point", ref target.hunt_point, ref stringBuilder);
        ParseInt(dictionary, "before_hunt", ref target.before_hunt, ref stringBuilder);
        ParseInt(dictionary, "after_hunt", ref target.after_hunt, ref stringBuilder);
        ParseInt(dictionary, "use_elixir", ref target.use_elixir, ref stringBuilder);
        ParseStructArray_SSvQuestXlink(dictionary, "xlink", ref target.xlink, ref stringBuilder);
        ParseStruct_SSvQuestBonus(dictionary, "bonus", ref target.bonus, ref stringBuilder);
        ParseInt(dictionary, "state_money", ref target.state_money, ref stringBuilder);
        ParseInt(dictionary, "state_gacha_point", ref target.state_gacha_point, ref stringBuilder);
        ParseInt(dictionary, "state_stp_type", ref target.state_stp_type, ref stringBuilder);
        ParseInt(dictionary, "state_stp_val", ref target.state_stp_val, ref stringBuilder);
        // state_stp_time and chat_id are the only fields here read with ParseLong; the other
        // scalars go through ParseInt or ParseString.
        ParseLong(dictionary, "state_stp_time", ref target.state_stp_time, ref stringBuilder);
        ParseInt(dictionary, "state_lv", ref target.state_lv, ref stringBuilder);
        ParseInt(dictionary, "state_exp", ref target.state_exp, ref stringBuilder);
        ParseInt(dictionary, "state_current_wid", ref target.state_current_wid, ref stringBuilder);
        ParseInt(dictionary, "consume_item", ref target.consume_item, ref stringBuilder);
        ParseInt(dictionary, "consume_num", ref target.consume_num, ref stringBuilder);
        // The orb_lv entries are whole dictionaries parsed into SSvOrbLvup objects, while orb_del
        // on the next line is read by ParseLongArray.
        ParseStructArray_SSvOrbLvup(dictionary, "orb_lv", ref target.orb_lv, ref stringBuilder);
        ParseLongArray(dictionary, "orb_del", ref target.orb_del, ref stringBuilder);
        ParseLong(dictionary, "chat_id", ref target.chat_id, ref stringBuilder);
        ParseString(dictionary, "chat_name", ref target.chat_name, ref stringBuilder);
    }

    /// <summary>
    /// Single-result wrapper. It resets target to a new SSvQuestEnd before reading, so fields
    /// missing from the new data end up at their defaults, not at the values from the previous
    /// result.
    /// </summary>
    public static void ParseStruct_SSvQuestEnd(Dictionary<string, object> dictionary, string stName, ref SSvQuestEnd target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            target = new SSvQuestEnd();
            Dictionary<string, object> detailDictionary = (Dictionary<string, object>)dictionary[stName];
            ParseStruct_SSvQuestEnd_Core(detailDictionary, ref target, ref stringBuilder);
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
    
    /// <summary>
    /// List form for quest results. The array length equals the source list length, and each
    /// element gets the full nested parse, including its reward boxes and orb entries.
    /// </summary>
    public static void ParseStructArray_SSvQuestEnd(Dictionary<string, object> dictionary, string stName, ref SSvQuestEnd[] target, ref StringBuilder stringBuilder)
    {
        if (dictionary.ContainsKey(stName))
        {
            List<object> arrayList = (List<object>)dictionary[stName];
            target = new SSvQuestEnd[arrayList.Count];
            int index = 0;
            foreach(object obj in arrayList)
            {
                target[index] = new SSvQuestEnd();
                Dictionary<string, object> detailDictionary = (Dictionary<string, object>)obj;
                ParseStruct_SSvQuestEnd_Core(detailDictionary, ref target[index], ref stringBuilder);

                index++;
            }
        }
        else
        {
            // As in the other wrappers, a missing key leaves the caller's array reference
            // untouched and only appends the error line.
            stringBuilder.AppendLine("convert error " + stName);
        }
    }
}
