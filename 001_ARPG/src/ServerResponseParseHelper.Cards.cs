/*
 * Converts loosely typed trees of Dictionary<string,object> and List<object> into typed SSv
 * records for story leaves, adventure lines, auto words, lock flags, cards, artifact parameters,
 * three empty base records and actor parameters. Each record type has a private _Core method that
 * copies named keys into fields through the shared ParseInt, ParseLong, ParseFloat, ParseString,
 * ParseIntArray and nested ParseStruct helpers. Each type also has public wrappers that look up
 * one key and build from its value a single record, a one-dimensional array or a jagged array,
 * passing every element through the same _Core. A missing key appends "convert error " plus the
 * key name to the caller's StringBuilder and leaves the target as it was, so one builder can
 * gather the failures of many calls. The shape of a present value is not checked: a value of the
 * wrong type makes the casts throw InvalidCastException.
 */
using System.Text;
using System.Collections.Generic;

public partial class ServerResponseParseHelper
{
    /// <summary>
    /// Builds a jagged array of SSvStoryLeaf from the list of lists stored under stName, and
    /// ParseStruct_SSvStoryLeaf_Core fills each leaf from its own dictionary. The outer length
    /// comes from the outer list and each row is sized by its own inner list, so rows may differ in
    /// length: a value of [[a,b],[c]] gives target.Length 2, target[0].Length 2 and
    /// target[1].Length 1.
    /// </summary>
    public static void ParseStructArrayArray_SSvStoryLeaf( Dictionary<string,object> dictionary, string stName, ref SSvStoryLeaf[][] target, ref StringBuilder stringBuilder )
    {
        // Only the presence of the key is checked here. The shape of the value is left to the
        // casts below, and an absent key leads to the error line rather than to an exception.
        if ( dictionary.ContainsKey( stName ) == true )
        {
            // A stored value that is not a List<object> makes this cast throw
            // InvalidCastException. A null value passes the cast and then throws
            // NullReferenceException on objList.Count.
            List<object> objList = (List<object>)dictionary[ stName ];
            // The caller's previous array is replaced here, so after a successful lookup target
            // holds only this key's data. An empty list yields a zero-length array and writes no
            // error line.
            target = new SSvStoryLeaf[ objList.Count ][];
            int x0 = 0;
            // The typed foreach variable casts each outer element to List<object>. A row that is
            // not a list throws InvalidCastException partway through, and target is then left
            // holding the rows that were filled before it.
            foreach( List<object> objListInner in objList){
                // Each row is sized from its own inner list. x0 tracks the foreach position
                // because foreach supplies no index.
                target[x0] = new SSvStoryLeaf[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    // The slot receives a freshly constructed SSvStoryLeaf before the core gets it
                    // by ref, so any field the core leaves unwritten keeps the value the
                    // constructor gives it.
                    target[x0][x1] = new SSvStoryLeaf();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    // Passing the array element by ref makes the core's writes land directly in
                    // target[x0][x1], so no copy-back step is needed.
                    ParseStruct_SSvStoryLeaf_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            // When the key is missing, only the line "convert error <key>" is appended and target
            // keeps whatever the caller passed in, possibly null. The method neither throws nor
            // returns a status, so the builder is the only sign of the failure.
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Fills one SSvAdvData from a dictionary that has already been located. Eight keys go through
    /// ParseInt and four (chara_name, message, texture, sound) through ParseString, each writing
    /// its field by ref. The method does no key check of its own, which lets the single, array and
    /// jagged wrappers share it; they differ only in how they find the dictionaries they pass in.
    /// </summary>
    private static void ParseStruct_SSvAdvData_Core( Dictionary<string,object> dictionary, ref SSvAdvData target, ref StringBuilder stringBuilder )
    {
        ParseInt( dictionary, "dungeon_id", ref target.dungeon_id, ref stringBuilder );
        ParseInt( dictionary, "type", ref target.type, ref stringBuilder );
        ParseInt( dictionary, "step", ref target.step, ref stringBuilder );
        ParseInt( dictionary, "command", ref target.command, ref stringBuilder );
        ParseInt( dictionary, "wait_tap", ref target.wait_tap, ref stringBuilder );
        ParseString( dictionary, "chara_name", ref target.chara_name, ref stringBuilder );
        ParseInt( dictionary, "font_size", ref target.font_size, ref stringBuilder );
        ParseString( dictionary, "message", ref target.message, ref stringBuilder );
        ParseString( dictionary, "texture", ref target.texture, ref stringBuilder );
        ParseInt( dictionary, "texture_reverse", ref target.texture_reverse, ref stringBuilder );
        ParseString( dictionary, "sound", ref target.sound, ref stringBuilder );
        ParseInt( dictionary, "effect", ref target.effect, ref stringBuilder );
    }
    /// <summary>
    /// Single-record entry point: it looks up stName in the parent dictionary and hands that
    /// sub-dictionary, not the parent, to the core.
    /// </summary>
    public static void ParseStruct_SSvAdvData( Dictionary<string,object> dictionary, string stName, ref SSvAdvData target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            // target is replaced only after the key is known to exist, so a missing key leaves the
            // caller's earlier record untouched.
            target = new SSvAdvData();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvAdvData_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Array form: the value under stName must be a List&lt;object&gt; whose elements are
    /// dictionaries. A three-element list yields target.Length 3, with target[0], target[1] and
    /// target[2] filled in list order.
    /// </summary>
    public static void ParseStructArray_SSvAdvData( Dictionary<string,object> dictionary, string stName, ref SSvAdvData[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            // The array length is fixed from objList.Count before the loop, and i runs from 0 to
            // Count-1 alongside the foreach. When every element casts, each index is written
            // exactly once.
            target = new SSvAdvData[ objList.Count ];
            int i = 0;
            // An element that is not a Dictionary<string,object> throws at the cast on the next
            // line, after the earlier elements have already been written into the new array.
            foreach( object o in objList){
                target[i] = new SSvAdvData();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvAdvData_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged form for SSvAdvData. It has the same shape rules as the story-leaf version: an outer
    /// list of inner lists, where every inner element is a dictionary.
    /// </summary>
    public static void ParseStructArrayArray_SSvAdvData( Dictionary<string,object> dictionary, string stName, ref SSvAdvData[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvAdvData[ objList.Count ][];
            int x0 = 0;
            // An empty inner list produces a zero-length row rather than null, so
            // target[x0].Length can be read for every x0 after a successful call.
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvAdvData[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvAdvData();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvAdvData_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Reads four keys: id and toggle go through ParseInt, and title and msg through ParseString.
    /// </summary>
    private static void ParseStruct_SSvAutoWord_Core( Dictionary<string,object> dictionary, ref SSvAutoWord target, ref StringBuilder stringBuilder )
    {
        ParseInt( dictionary, "id", ref target.id, ref stringBuilder );
        ParseString( dictionary, "title", ref target.title, ref stringBuilder );
        ParseString( dictionary, "msg", ref target.msg, ref stringBuilder );
        ParseInt( dictionary, "toggle", ref target.toggle, ref stringBuilder );
    }
    /// <summary>
    /// If stName exists but its dictionary lacks some of the four keys, the record is still
    /// created. How the absent fields end up is decided by ParseInt and ParseString, not here.
    /// </summary>
    public static void ParseStruct_SSvAutoWord( Dictionary<string,object> dictionary, string stName, ref SSvAutoWord target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvAutoWord();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvAutoWord_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// An empty list under stName succeeds with an empty array and writes nothing to the builder.
    /// That is how an empty set is told apart from a missing key, which writes a line and leaves
    /// target unchanged.
    /// </summary>
    public static void ParseStructArray_SSvAutoWord( Dictionary<string,object> dictionary, string stName, ref SSvAutoWord[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvAutoWord[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvAutoWord();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvAutoWord_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// The error line names only stName. Nothing in this method records which row or column a later
    /// cast failure came from.
    /// </summary>
    public static void ParseStructArrayArray_SSvAutoWord( Dictionary<string,object> dictionary, string stName, ref SSvAutoWord[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvAutoWord[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvAutoWord[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvAutoWord();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvAutoWord_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// uniq_id is read with ParseLong, the only 64-bit field in this record, and is_lock is read
    /// with ParseInt.
    /// </summary>
    private static void ParseStruct_SSvLockCard_Core( Dictionary<string,object> dictionary, ref SSvLockCard target, ref StringBuilder stringBuilder )
    {
        ParseLong( dictionary, "uniq_id", ref target.uniq_id, ref stringBuilder );
        ParseInt( dictionary, "is_lock", ref target.is_lock, ref stringBuilder );
    }
    /// <summary>
    /// Builds one SSvLockCard from the sub-dictionary under stName, or reports the key and leaves
    /// target as it was.
    /// </summary>
    public static void ParseStruct_SSvLockCard( Dictionary<string,object> dictionary, string stName, ref SSvLockCard target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvLockCard();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvLockCard_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// A list of two dictionaries, each holding uniq_id and is_lock, gives two records in list
    /// order. A dictionary lacking either key still yields a record, and the helper decides what
    /// that field holds.
    /// </summary>
    public static void ParseStructArray_SSvLockCard( Dictionary<string,object> dictionary, string stName, ref SSvLockCard[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvLockCard[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvLockCard();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvLockCard_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged SSvLockCard form. Each inner list becomes one row of records, parsed in the order the
    /// rows and elements appear.
    /// </summary>
    public static void ParseStructArrayArray_SSvLockCard( Dictionary<string,object> dictionary, string stName, ref SSvLockCard[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvLockCard[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvLockCard[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvLockCard();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvLockCard_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// The largest core. It mixes scalar reads, integer-array reads and nested struct reads on the
    /// same card dictionary. Each call writes a different field, so the call order does not change
    /// the values. It does fix the order of any lines the helpers append to the shared builder.
    /// </summary>
    private static void ParseStruct_SSvCardData_Core( Dictionary<string,object> dictionary, ref SSvCardData target, ref StringBuilder stringBuilder )
    {
        ParseInt( dictionary, "type", ref target.type, ref stringBuilder );
        ParseInt( dictionary, "sub_type", ref target.sub_type, ref stringBuilder );
        ParseInt( dictionary, "attr", ref target.attr, ref stringBuilder );
        ParseInt( dictionary, "std_id", ref target.std_id, ref stringBuilder );
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        ParseString( dictionary, "get_text", ref target.get_text, ref stringBuilder );
        ParseString( dictionary, "job", ref target.job, ref stringBuilder );
        ParseInt( dictionary, "state", ref target.state, ref stringBuilder );
        ParseInt( dictionary, "rarity", ref target.rarity, ref stringBuilder );
        ParseInt( dictionary, "cost", ref target.cost, ref stringBuilder );
        ParseInt( dictionary, "equip_limit", ref target.equip_limit, ref stringBuilder );
        ParseInt( dictionary, "train_exp", ref target.train_exp, ref stringBuilder );
        ParseInt( dictionary, "price", ref target.price, ref stringBuilder );
        ParseInt( dictionary, "rare_spirit", ref target.rare_spirit, ref stringBuilder );
        // addons, abilitys, limitbreak_bonus and skills are read whole through ParseIntArray
        // rather than element by element here.
        ParseIntArray( dictionary, "addons", ref target.addons, ref stringBuilder );
        ParseIntArray( dictionary, "abilitys", ref target.abilitys, ref stringBuilder );
        ParseInt( dictionary, "evo", ref target.evo, ref stringBuilder );
        ParseInt( dictionary, "evo_max", ref target.evo_max, ref stringBuilder );
        ParseInt( dictionary, "limitbreak_group", ref target.limitbreak_group, ref stringBuilder );
        ParseInt( dictionary, "limitbreak", ref target.limitbreak, ref stringBuilder );
        ParseInt( dictionary, "limitbreak_max", ref target.limitbreak_max, ref stringBuilder );
        ParseIntArray( dictionary, "limitbreak_bonus", ref target.limitbreak_bonus, ref stringBuilder );
        ParseIntArray( dictionary, "skills", ref target.skills, ref stringBuilder );
        ParseInt( dictionary, "tec_stdid", ref target.tec_stdid, ref stringBuilder );
        ParseInt( dictionary, "ser_stdid", ref target.ser_stdid, ref stringBuilder );
        ParseString( dictionary, "orb_name", ref target.orb_name, ref stringBuilder );
        ParseString( dictionary, "orb_info", ref target.orb_info, ref stringBuilder );
        ParseString( dictionary, "flavor_text", ref target.flavor_text, ref stringBuilder );
        // id is read with ParseLong; every other numeric key in this record goes through ParseInt
        // or ParseFloat.
        ParseLong( dictionary, "id", ref target.id, ref stringBuilder );
        ParseInt( dictionary, "level", ref target.level, ref stringBuilder );
        ParseInt( dictionary, "level_max", ref target.level_max, ref stringBuilder );
        ParseInt( dictionary, "exp", ref target.exp, ref stringBuilder );
        ParseInt( dictionary, "exp_max", ref target.exp_max, ref stringBuilder );
        ParseInt( dictionary, "grow_type", ref target.grow_type, ref stringBuilder );
        ParseInt( dictionary, "phisical_attack", ref target.phisical_attack, ref stringBuilder );
        ParseInt( dictionary, "magical_attack", ref target.magical_attack, ref stringBuilder );
        ParseInt( dictionary, "phisical_defence", ref target.phisical_defence, ref stringBuilder );
        ParseInt( dictionary, "magical_defence", ref target.magical_defence, ref stringBuilder );
        // The seven keys from attack_speed to shield_power are read as floats. Key strings such as
        // critival_power and the phisical_ keys are lookups, so each must match the incoming
        // dictionary's key exactly as written.
        ParseFloat( dictionary, "attack_speed", ref target.attack_speed, ref stringBuilder );
        ParseFloat( dictionary, "move_speed", ref target.move_speed, ref stringBuilder );
        ParseFloat( dictionary, "fall_power", ref target.fall_power, ref stringBuilder );
        ParseFloat( dictionary, "critical_rate", ref target.critical_rate, ref stringBuilder );
        ParseFloat( dictionary, "critival_power", ref target.critival_power, ref stringBuilder );
        ParseFloat( dictionary, "shield_rate", ref target.shield_rate, ref stringBuilder );
        ParseFloat( dictionary, "shield_power", ref target.shield_power, ref stringBuilder );
        ParseString( dictionary, "illustrator_name", ref target.illustrator_name, ref stringBuilder );
        ParseString( dictionary, "cv", ref target.cv, ref stringBuilder );
        // Unlike the scalar keys, recipe, next_data and art each name a sub-dictionary. They are
        // handed to struct wrappers that do their own key lookup in this card dictionary.
        ParseStruct_SSvCardRecipeData( dictionary, "recipe", ref target.recipe, ref stringBuilder );
        ParseInt( dictionary, "is_lock", ref target.is_lock, ref stringBuilder );
        ParseStruct_SSvNextCardParam( dictionary, "next_data", ref target.next_data, ref stringBuilder );
        // If "art" is missing, ParseStruct_SSvArtifactParam appends "convert error art" and leaves
        // target.art unchanged. Otherwise it builds a new SSvArtifactParam from the
        // sub-dictionary, which in turn reads prm and rcp one level deeper.
        ParseStruct_SSvArtifactParam( dictionary, "art", ref target.art, ref stringBuilder );
    }
    /// <summary>
    /// Single-card entry point. One call can walk three levels: the card, its art record, and the
    /// prm and rcp records inside art, all reporting into the same builder.
    /// </summary>
    public static void ParseStruct_SSvCardData( Dictionary<string,object> dictionary, string stName, ref SSvCardData target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvCardData();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvCardData_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Every card in the list goes through the full core, nested records included, so n cards mean
    /// n nested walks appending to one builder.
    /// </summary>
    public static void ParseStructArray_SSvCardData( Dictionary<string,object> dictionary, string stName, ref SSvCardData[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvCardData[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvCardData();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvCardData_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged card form. Rows are sized independently, and each card is parsed in place through a
    /// ref to its slot.
    /// </summary>
    public static void ParseStructArrayArray_SSvCardData( Dictionary<string,object> dictionary, string stName, ref SSvCardData[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvCardData[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvCardData[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvCardData();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvCardData_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// The lookups of prm and rcp happen in the artifact's own dictionary, not in the card's. For
    /// {"art":{"prm":{…},"rcp":{…},"abl":3}}, the card core passes the inner dictionary here, and
    /// abl is read from the 3 through ParseInt.
    /// </summary>
    private static void ParseStruct_SSvArtifactParam_Core( Dictionary<string,object> dictionary, ref SSvArtifactParam target, ref StringBuilder stringBuilder )
    {
        ParseStruct_SSvNextCardParam( dictionary, "prm", ref target.prm, ref stringBuilder );
        ParseStruct_SSvCardRecipeData( dictionary, "rcp", ref target.rcp, ref stringBuilder );
        ParseInt( dictionary, "abl", ref target.abl, ref stringBuilder );
    }
    /// <summary>
    /// This is the wrapper the card core uses with stName "art". A missing art key goes through the
    /// else branch below rather than reaching the core.
    /// </summary>
    public static void ParseStruct_SSvArtifactParam( Dictionary<string,object> dictionary, string stName, ref SSvArtifactParam target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvArtifactParam();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvArtifactParam_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// An array of artifact records, each built from one dictionary element. Their nested prm and
    /// rcp lookups run once per element.
    /// </summary>
    public static void ParseStructArray_SSvArtifactParam( Dictionary<string,object> dictionary, string stName, ref SSvArtifactParam[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvArtifactParam[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvArtifactParam();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvArtifactParam_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged artifact form. Any failure line from the nested lookups goes into the same builder as
    /// the outer error line.
    /// </summary>
    public static void ParseStructArrayArray_SSvArtifactParam( Dictionary<string,object> dictionary, string stName, ref SSvArtifactParam[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvArtifactParam[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvArtifactParam[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvArtifactParam();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvArtifactParam_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// This core reads no keys, so the SSvCardBase wrappers below only create instances sized and
    /// shaped by the input.
    /// </summary>
    private static void ParseStruct_SSvCardBase_Core( Dictionary<string,object> dictionary, ref SSvCardBase target, ref StringBuilder stringBuilder )
    {
    }
    /// <summary>
    /// The key check and the cast still run even though nothing is read. A value under stName that
    /// is not a dictionary therefore throws, and a valid one yields a freshly constructed
    /// SSvCardBase.
    /// </summary>
    public static void ParseStruct_SSvCardBase( Dictionary<string,object> dictionary, string stName, ref SSvCardBase target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvCardBase();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvCardBase_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// A list of n elements gives n freshly constructed records. Each element must still cast to a
    /// dictionary, although its contents are ignored.
    /// </summary>
    public static void ParseStructArray_SSvCardBase( Dictionary<string,object> dictionary, string stName, ref SSvCardBase[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvCardBase[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvCardBase();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvCardBase_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged SSvCardBase form. Only the list structure and the element types affect the result.
    /// </summary>
    public static void ParseStructArrayArray_SSvCardBase( Dictionary<string,object> dictionary, string stName, ref SSvCardBase[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvCardBase[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvCardBase[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvCardBase();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvCardBase_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// This core is empty, like the card-base core, so an SSvSkillBase comes out exactly as its
    /// constructor leaves it.
    /// </summary>
    private static void ParseStruct_SSvSkillBase_Core( Dictionary<string,object> dictionary, ref SSvSkillBase target, ref StringBuilder stringBuilder )
    {
    }
    /// <summary>
    /// It succeeds whenever stName exists and maps to a dictionary, whatever keys that dictionary
    /// holds.
    /// </summary>
    public static void ParseStruct_SSvSkillBase( Dictionary<string,object> dictionary, string stName, ref SSvSkillBase target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvSkillBase();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvSkillBase_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// The array length equals the list count. Each element is cast and then ignored by the empty
    /// core.
    /// </summary>
    public static void ParseStructArray_SSvSkillBase( Dictionary<string,object> dictionary, string stName, ref SSvSkillBase[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvSkillBase[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvSkillBase();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvSkillBase_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged SSvSkillBase form. Rows mirror the inner lists one for one, including empty rows.
    /// </summary>
    public static void ParseStructArrayArray_SSvSkillBase( Dictionary<string,object> dictionary, string stName, ref SSvSkillBase[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvSkillBase[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvSkillBase[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvSkillBase();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvSkillBase_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// This core reads nothing, so SSvAddonBase records carry no data taken from the dictionary.
    /// </summary>
    private static void ParseStruct_SSvAddonBase_Core( Dictionary<string,object> dictionary, ref SSvAddonBase target, ref StringBuilder stringBuilder )
    {
    }
    /// <summary>
    /// A missing key still appends the error line, even though a present key would contribute no
    /// field values.
    /// </summary>
    public static void ParseStruct_SSvAddonBase( Dictionary<string,object> dictionary, string stName, ref SSvAddonBase target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvAddonBase();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvAddonBase_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// An empty list gives a zero-length array with no error line. A missing key gives an error
    /// line and leaves the array unchanged.
    /// </summary>
    public static void ParseStructArray_SSvAddonBase( Dictionary<string,object> dictionary, string stName, ref SSvAddonBase[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvAddonBase[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvAddonBase();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvAddonBase_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged SSvAddonBase form. It only shapes the arrays and constructs the records.
    /// </summary>
    public static void ParseStructArrayArray_SSvAddonBase( Dictionary<string,object> dictionary, string stName, ref SSvAddonBase[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvAddonBase[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvAddonBase[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvAddonBase();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvAddonBase_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Reads thirteen keys, all through ParseInt. The total* and ofs* values are taken straight
    /// from the dictionary; nothing here sums them or derives one from another.
    /// </summary>
    private static void ParseStruct_SSvActorParam_Core( Dictionary<string,object> dictionary, ref SSvActorParam target, ref StringBuilder stringBuilder )
    {
        ParseInt( dictionary, "actorScore", ref target.actorScore, ref stringBuilder );
        ParseInt( dictionary, "totalHp", ref target.totalHp, ref stringBuilder );
        ParseInt( dictionary, "totalCost", ref target.totalCost, ref stringBuilder );
        ParseInt( dictionary, "maxCost", ref target.maxCost, ref stringBuilder );
        ParseInt( dictionary, "totalAtk", ref target.totalAtk, ref stringBuilder );
        ParseInt( dictionary, "totalDef", ref target.totalDef, ref stringBuilder );
        ParseInt( dictionary, "totalMAtk", ref target.totalMAtk, ref stringBuilder );
        ParseInt( dictionary, "totalMDef", ref target.totalMDef, ref stringBuilder );
        ParseInt( dictionary, "ofsHp", ref target.ofsHp, ref stringBuilder );
        ParseInt( dictionary, "ofsAtk", ref target.ofsAtk, ref stringBuilder );
        ParseInt( dictionary, "ofsDef", ref target.ofsDef, ref stringBuilder );
        ParseInt( dictionary, "ofsMAtk", ref target.ofsMAtk, ref stringBuilder );
        ParseInt( dictionary, "ofsMDef", ref target.ofsMDef, ref stringBuilder );
    }
    /// <summary>
    /// Builds one SSvActorParam from the sub-dictionary under stName. An earlier target is replaced
    /// only when the key exists.
    /// </summary>
    public static void ParseStruct_SSvActorParam( Dictionary<string,object> dictionary, string stName, ref SSvActorParam target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            target = new SSvActorParam();
            Dictionary<string,object> src = (Dictionary<string,object>)dictionary[ stName ];
            ParseStruct_SSvActorParam_Core( src, ref target, ref stringBuilder  );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Each list element becomes one SSvActorParam in list order. A non-dictionary element throws
    /// after the earlier elements have been filled.
    /// </summary>
    public static void ParseStructArray_SSvActorParam( Dictionary<string,object> dictionary, string stName, ref SSvActorParam[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvActorParam[ objList.Count ];
            int i = 0;
            foreach( object o in objList){
                target[i] = new SSvActorParam();
                Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                ParseStruct_SSvActorParam_Core( innerDict, ref target[i], ref stringBuilder  );
                i++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Jagged SSvActorParam form. An outer list of k inner lists gives k rows, each as long as its
    /// own inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvActorParam( Dictionary<string,object> dictionary, string stName, ref SSvActorParam[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) == true )
        {
            List<object> objList = (List<object>)dictionary[ stName ];
            target = new SSvActorParam[ objList.Count ][];
            int x0 = 0;
            foreach( List<object> objListInner in objList){
                target[x0] = new SSvActorParam[ objListInner.Count ];
                int x1 = 0;
                foreach( object o in objListInner){
                    target[x0][x1] = new SSvActorParam();
                    Dictionary<string,object> innerDict = (Dictionary<string,object>)o;
                    ParseStruct_SSvActorParam_Core( innerDict, ref target[x0][x1], ref stringBuilder  );
                    x1++;
                }
                x0++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
}
