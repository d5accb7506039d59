/*
 * Turns server data that is already decoded into nested Dictionary<string,object> maps and
 * List<object> lists into the game's response types, filling each field through the shared
 * ParseString, ParseInt and ParseLong helpers. Each type has a private _Core method that reads its
 * fields from one map. Public wrappers look up a key in a parent map and build a single value, a
 * flat array or a jagged array from it, handing each element's map to _Core. Nested types are
 * filled by calling another type's wrapper from inside a _Core, so one call walks a whole
 * response. One StringBuilder is threaded through every call and gathers a "convert error" line
 * for each struct or array key missing from its parent map.
 */
using System.Collections;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
    // 構造体 ProductID
    private static void ParseStruct_SSvProductID_Core( Dictionary<string,object> dictionary, ref SSvProductID target, ref StringBuilder stringBuilder )
    {
        // The fields are read one after another from the same map. Each helper gets the same
        // stringBuilder, so anything it appends lands in the same log as the wrappers' own error
        // lines.
        ParseString( dictionary, "product_id", ref target.product_id, ref stringBuilder );
        ParseString( dictionary, "item_name", ref target.item_name, ref stringBuilder );
        ParseInt( dictionary, "add_cp", ref target.add_cp, ref stringBuilder );
    }
    /// <summary>
    /// Reads the sub-map stored under stName and fills target from it. When stName is absent,
    /// target is left exactly as the caller passed it and only an error line is added. A caller can
    /// only tell a missing struct from a parsed one by checking stringBuilder.
    /// </summary>
    public static void ParseStruct_SSvProductID( Dictionary<string,object> dictionary, string stName, ref SSvProductID target, ref StringBuilder stringBuilder )
    {
        // ContainsKey only catches a missing key. A key that is present but holds null passes this
        // check and reaches the cast below.
        if ( dictionary.ContainsKey( stName ) )
        {
            // Starting from a fresh instance means nothing from the value target held before this
            // call carries into the result.
            target = new SSvProductID();
            // The cast throws InvalidCastException if something other than an object map sits
            // under this key, such as a list or a number. Nothing here catches it, so it stops the
            // whole parse.
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvProductID_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            // Example: with stName "product" and no such key, the builder gains the line "convert
            // error product". The method then returns without touching target.
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Builds one array element per entry in the list under stName, keeping list order. For a list
    /// of three maps, the array has length 3 and element i is filled from map i.
    /// </summary>
    public static void ParseStructArray_SSvProductID( Dictionary<string,object> dictionary, string stName, ref SSvProductID[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // If the key holds null, list.Count below throws NullReferenceException. An empty list
            // gives a zero-length array, not null.
            List<object> list = (List<object>)dictionary[stName];
            // The array is replaced rather than resized, so any earlier contents of target are
            // dropped once the key is found.
            target = new SSvProductID[list.Count];

            // count is the write index into target and advances once per list item, keeping
            // target[count] lined up with the current item.
            int count = 0;
            foreach ( object obj in list )
            {
                // Each slot gets a new instance before _Core fills it, so the slot starts fresh
                // even if _Core leaves some fields unset.
                target[count] = new SSvProductID();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                // Passing ref target[count] lets _Core write straight into the array slot.
                ParseStruct_SSvProductID_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Handles a list of lists: the outer list sets the number of rows and each inner list sets the
    /// length of its own row, so rows can differ in size. For [[a, b], []] the result has two rows,
    /// of length 2 and 0.
    /// </summary>
    public static void ParseStructArrayArray_SSvProductID( Dictionary<string,object> dictionary, string stName, ref SSvProductID[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Only the outer dimension is allocated here. Each row stays null until the loop
            // assigns it.
            target = new SSvProductID[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                // Every outer item must itself be a List<object>; a map in this position throws
                // InvalidCastException.
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvProductID[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    // count restarts at zero for each row while count2 picks the row, so
                    // target[count2][count] walks the grid row by row.
                    target[count2][count] = new SSvProductID();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvProductID_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // RegistNoahIdResponse
    public static IEnumerator ParseClass_RegistNoahIdResponse( Dictionary<string,object> dictionary, RegistNoahIdResponse target )
    {
        // Because this is an iterator, nothing in the body runs when the method is called. The
        // parse happens on the caller's first MoveNext, and a new builder is made each time the
        // body runs.
        StringBuilder stringBuilder = new StringBuilder();
        // The target receives only what ParseClass_ServerWebResponse reads. This method reads no
        // further keys of its own.
        ParseClass_ServerWebResponse( dictionary, target, ref stringBuilder );
        // Yielding null once after the parse means the enumerator gives exactly one element. The
        // next MoveNext returns false.
        yield return null;
    }
    // 構造体 NewActor
    private static void ParseStruct_SSvNewActor_Core( Dictionary<string,object> dictionary, ref SSvNewActor target, ref StringBuilder stringBuilder )
    {
        // Three nested values come from the same map, each through its own wrapper. A missing key
        // in one adds an error line but does not stop the other two from being read.
        ParseStruct_SSvActor( dictionary, "actor", ref target.actor, ref stringBuilder );
        ParseStruct_SSvEquipData( dictionary, "equip", ref target.equip, ref stringBuilder );
        // reward is built from a list. An empty list sends a zero-length array into target.reward
        // rather than null.
        ParseStructArray_SSvRewardData( dictionary, "reward", ref target.reward, ref stringBuilder );
    }
    public static void ParseStruct_SSvNewActor( Dictionary<string,object> dictionary, string stName, ref SSvNewActor target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // The nested actor, equip and reward values start from this fresh instance. Any of
            // them whose key is missing keeps whatever the new instance holds.
            target = new SSvNewActor();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvNewActor_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvNewActor( Dictionary<string,object> dictionary, string stName, ref SSvNewActor[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            target = new SSvNewActor[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvNewActor();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                // Each element's nested values go through their own wrappers, which write to the
                // shared builder. A bad element therefore logs the nested key name, such as
                // "convert error equip", but not the element's index.
                ParseStruct_SSvNewActor_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvNewActor( Dictionary<string,object> dictionary, string stName, ref SSvNewActor[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Rows are allocated lazily in the loop below, one per inner list. The outer array
            // alone has null rows.
            target = new SSvNewActor[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvNewActor[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvNewActor();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    // Every cell runs the full nested parse, so the error log can hold one line
                    // per cell for the same missing key.
                    ParseStruct_SSvNewActor_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 EditActor
    private static void ParseStruct_SSvEditActor_Core( Dictionary<string,object> dictionary, ref SSvEditActor target, ref StringBuilder stringBuilder )
    {
        // Reads the same nested values as the new-actor shape plus one integer, money, read last.
        // If an earlier nested read throws, money is never reached and keeps the fresh instance's
        // value.
        ParseStruct_SSvActor( dictionary, "actor", ref target.actor, ref stringBuilder );
        ParseStruct_SSvEquipData( dictionary, "equip", ref target.equip, ref stringBuilder );
        ParseStructArray_SSvRewardData( dictionary, "reward", ref target.reward, ref stringBuilder );
        // money is read with ParseInt, so the field it binds to by ref must have exactly the type
        // that helper's parameter expects.
        ParseInt( dictionary, "money", ref target.money, ref stringBuilder );
    }
    public static void ParseStruct_SSvEditActor( Dictionary<string,object> dictionary, string stName, ref SSvEditActor target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // Resetting target here also resets money. The value after this call comes only from
            // this map.
            target = new SSvEditActor();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvEditActor_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvEditActor( Dictionary<string,object> dictionary, string stName, ref SSvEditActor[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // Array length equals the list's Count, so target.Length after this call tells how
            // many entries the server sent.
            target = new SSvEditActor[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvEditActor();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvEditActor_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvEditActor( Dictionary<string,object> dictionary, string stName, ref SSvEditActor[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Same jagged layout as the other two-level wrappers: the outer list gives the rows
            // and each inner list gives that row's cells.
            target = new SSvEditActor[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvEditActor[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvEditActor();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvEditActor_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 Actor
    private static void ParseStruct_SSvActor_Core( Dictionary<string,object> dictionary, ref SSvActor target, ref StringBuilder stringBuilder )
    {
        // id goes through ParseLong while user_id and the rest go through ParseInt. A ref argument
        // must match the field's type exactly, so changing a field's type here needs the matching
        // helper, or it fails to compile.
        ParseLong( dictionary, "id", ref target.id, ref stringBuilder );
        ParseInt( dictionary, "user_id", ref target.user_id, ref stringBuilder );
        // name is the only string field in this shape, and it sits between the numeric fields in
        // read order.
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        // The fields from gender to eye_color are plain integers read one by one. A new one added
        // here must be a field on the target type, because properties cannot be passed by ref.
        ParseInt( dictionary, "gender", ref target.gender, ref stringBuilder );
        ParseInt( dictionary, "weapon_stdid", ref target.weapon_stdid, ref stringBuilder );
        ParseInt( dictionary, "hair_style", ref target.hair_style, ref stringBuilder );
        ParseInt( dictionary, "hair_color", ref target.hair_color, ref stringBuilder );
        ParseInt( dictionary, "face_style", ref target.face_style, ref stringBuilder );
        ParseInt( dictionary, "skin_color", ref target.skin_color, ref stringBuilder );
        ParseInt( dictionary, "eye_color", ref target.eye_color, ref stringBuilder );
    }
    public static void ParseStruct_SSvActor( Dictionary<string,object> dictionary, string stName, ref SSvActor target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // A fresh instance here means an actor read under a missing nested key stays at its
            // default values rather than keeping earlier data.
            target = new SSvActor();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvActor_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvActor( Dictionary<string,object> dictionary, string stName, ref SSvActor[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // The list under stName must hold maps, one per actor, and each becomes one element in
            // order.
            target = new SSvActor[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvActor();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvActor_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvActor( Dictionary<string,object> dictionary, string stName, ref SSvActor[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // The outer list's Count fixes the number of rows. Each inner list's Count fixes that
            // row's length independently.
            target = new SSvActor[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvActor[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvActor();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvActor_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 ActorDetail
    private static void ParseStruct_SSvActorDetail_Core( Dictionary<string,object> dictionary, ref SSvActorDetail target, ref StringBuilder stringBuilder )
    {
        // Like the actor shape, id is read as a long. weapon_stdid and the four integers atk, def,
        // matk and mdef use ParseInt.
        ParseLong( dictionary, "id", ref target.id, ref stringBuilder );
        ParseInt( dictionary, "weapon_stdid", ref target.weapon_stdid, ref stringBuilder );
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        // The four integers are read in the order atk, def, matk, mdef. An exception in one leaves
        // the later ones at the fresh instance's values.
        ParseInt( dictionary, "atk", ref target.atk, ref stringBuilder );
        ParseInt( dictionary, "def", ref target.def, ref stringBuilder );
        ParseInt( dictionary, "matk", ref target.matk, ref stringBuilder );
        ParseInt( dictionary, "mdef", ref target.mdef, ref stringBuilder );
    }
    public static void ParseStruct_SSvActorDetail( Dictionary<string,object> dictionary, string stName, ref SSvActorDetail target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // When the key is present, the old detail value is discarded before any field is read.
            target = new SSvActorDetail();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvActorDetail_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvActorDetail( Dictionary<string,object> dictionary, string stName, ref SSvActorDetail[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // An empty list gives an empty array, which callers iterating over target handle with
            // zero passes.
            target = new SSvActorDetail[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvActorDetail();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvActorDetail_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvActorDetail( Dictionary<string,object> dictionary, string stName, ref SSvActorDetail[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Each row is built from its own inner list, so one row can be empty while another is
            // full.
            target = new SSvActorDetail[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvActorDetail[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvActorDetail();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvActorDetail_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 HairModel
    private static void ParseStruct_SSvHairModel_Core( Dictionary<string,object> dictionary, ref SSvHairModel target, ref StringBuilder stringBuilder )
    {
        // Unlike the actor shapes, id here goes through ParseInt, so this field's type differs
        // from the actor ids'.
        ParseInt( dictionary, "id", ref target.id, ref stringBuilder );
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        // model is read as a plain string. Nothing here checks or resolves its content.
        ParseString( dictionary, "model", ref target.model, ref stringBuilder );
        ParseInt( dictionary, "gender", ref target.gender, ref stringBuilder );
        // cloth_bone is the one key this shape has beyond the face-model keys, and it is read
        // last.
        ParseInt( dictionary, "cloth_bone", ref target.cloth_bone, ref stringBuilder );
    }
    public static void ParseStruct_SSvHairModel( Dictionary<string,object> dictionary, string stName, ref SSvHairModel target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // A fresh instance means a hair entry whose map lacks some keys keeps default values
            // for them.
            target = new SSvHairModel();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvHairModel_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvHairModel( Dictionary<string,object> dictionary, string stName, ref SSvHairModel[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // Each map in the list becomes one entry, in the same order the server sent them.
            target = new SSvHairModel[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvHairModel();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvHairModel_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvHairModel( Dictionary<string,object> dictionary, string stName, ref SSvHairModel[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Rows are filled in the loop below. Until then each row of the new outer array is
            // null.
            target = new SSvHairModel[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvHairModel[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvHairModel();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvHairModel_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 FaceModel
    private static void ParseStruct_SSvFaceModel_Core( Dictionary<string,object> dictionary, ref SSvFaceModel target, ref StringBuilder stringBuilder )
    {
        // Reads the same keys as the hair model except cloth_bone: id as an int, name and model as
        // strings, and gender as an int.
        ParseInt( dictionary, "id", ref target.id, ref stringBuilder );
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        ParseString( dictionary, "model", ref target.model, ref stringBuilder );
        ParseInt( dictionary, "gender", ref target.gender, ref stringBuilder );
    }
    public static void ParseStruct_SSvFaceModel( Dictionary<string,object> dictionary, string stName, ref SSvFaceModel target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // Starting fresh means an absent field keeps the new instance's default rather than an
            // earlier value.
            target = new SSvFaceModel();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvFaceModel_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvFaceModel( Dictionary<string,object> dictionary, string stName, ref SSvFaceModel[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // The array is replaced whenever the key exists, even when the list is empty.
            target = new SSvFaceModel[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvFaceModel();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvFaceModel_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvFaceModel( Dictionary<string,object> dictionary, string stName, ref SSvFaceModel[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // The outer list fixes the row count and each inner list its row's length, so rows can
            // differ in size.
            target = new SSvFaceModel[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvFaceModel[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvFaceModel();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvFaceModel_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 StoryTopNode
    private static void ParseStruct_SSvStoryTopNode_Core( Dictionary<string,object> dictionary, ref SSvStoryTopNode target, ref StringBuilder stringBuilder )
    {
        // The story tree's depth is fixed by its types. A top node's node list holds middle nodes,
        // a middle node's holds bottom nodes, and bottom nodes carry leaves only. The parse
        // therefore stops at three node levels however deeply the data is nested.
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        ParseStructArray_SSvStoryLeaf( dictionary, "leaf", ref target.leaf, ref stringBuilder );
        // Both leaf and node are looked up at this level. A top node that has only leaves still
        // logs "convert error node", and target.node keeps the fresh instance's value.
        ParseStructArray_SSvStoryMiddleNode( dictionary, "node", ref target.node, ref stringBuilder );
    }
    public static void ParseStruct_SSvStoryTopNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryTopNode target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // Replacing target means the whole subtree below it is rebuilt from this map alone.
            target = new SSvStoryTopNode();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvStoryTopNode_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvStoryTopNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryTopNode[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // Each top node in the list triggers a full walk of its subtree before the next one
            // starts, so errors in the log appear in depth-first order.
            target = new SSvStoryTopNode[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvStoryTopNode();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvStoryTopNode_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvStoryTopNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryTopNode[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Every cell holds a whole story subtree, built by the same depth-first walk as in the
            // single and flat-array cases.
            target = new SSvStoryTopNode[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvStoryTopNode[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvStoryTopNode();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvStoryTopNode_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 StoryMiddleNode
    private static void ParseStruct_SSvStoryMiddleNode_Core( Dictionary<string,object> dictionary, ref SSvStoryMiddleNode target, ref StringBuilder stringBuilder )
    {
        // A middle node reads the same name and leaf keys as a top node. Its node key maps to
        // bottom nodes instead of middle nodes.
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        ParseStructArray_SSvStoryLeaf( dictionary, "leaf", ref target.leaf, ref stringBuilder );
        // This call goes one level deeper in the tree. Each bottom node it builds reads only name
        // and leaf.
        ParseStructArray_SSvStoryBottomNode( dictionary, "node", ref target.node, ref stringBuilder );
    }
    public static void ParseStruct_SSvStoryMiddleNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryMiddleNode target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // A fresh middle node means its leaf and node arrays come only from this map's lists.
            target = new SSvStoryMiddleNode();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvStoryMiddleNode_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvStoryMiddleNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryMiddleNode[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // Middle nodes are also built through this wrapper from inside the top node's _Core,
            // with the key "node".
            target = new SSvStoryMiddleNode[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvStoryMiddleNode();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvStoryMiddleNode_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvStoryMiddleNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryMiddleNode[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Each row here is a list of middle-node maps, and each of those carries its own
            // bottom-node subtree.
            target = new SSvStoryMiddleNode[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvStoryMiddleNode[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvStoryMiddleNode();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvStoryMiddleNode_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 StoryBottomNode
    private static void ParseStruct_SSvStoryBottomNode_Core( Dictionary<string,object> dictionary, ref SSvStoryBottomNode target, ref StringBuilder stringBuilder )
    {
        // The shape ends here: a bottom node reads only name and leaf.
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        // No node key is read at this level, so any deeper node list under a bottom node is
        // ignored without an error line.
        ParseStructArray_SSvStoryLeaf( dictionary, "leaf", ref target.leaf, ref stringBuilder );
    }
    public static void ParseStruct_SSvStoryBottomNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryBottomNode target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // A fresh bottom node means its leaf array comes only from this map, or keeps the new
            // instance's value if the leaf key is missing.
            target = new SSvStoryBottomNode();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvStoryBottomNode_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArray_SSvStoryBottomNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryBottomNode[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // Bottom nodes are created from inside the middle node's _Core through this wrapper,
            // one per map in the node list.
            target = new SSvStoryBottomNode[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvStoryBottomNode();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                ParseStruct_SSvStoryBottomNode_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    public static void ParseStructArrayArray_SSvStoryBottomNode( Dictionary<string,object> dictionary, string stName, ref SSvStoryBottomNode[][] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list2 = (List<object>)dictionary[stName];
            // Rows come from the outer list and cells from each inner list, with each cell parsed
            // as a bottom node.
            target = new SSvStoryBottomNode[list2.Count][];

            int count2 = 0;
            foreach ( object obj2 in list2 )
            {
                List<object> list = (List<object>)obj2;
                target[count2] = new SSvStoryBottomNode[list.Count];

                int count = 0;
                foreach ( object obj in list )
                {
                    target[count2][count] = new SSvStoryBottomNode();
                    Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                    ParseStruct_SSvStoryBottomNode_Core( stDictionary, ref target[count2][count], ref stringBuilder );
                    count ++;
                }
                count2 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    // 構造体 StoryLeaf
    private static void ParseStruct_SSvStoryLeaf_Core( Dictionary<string,object> dictionary, ref SSvStoryLeaf target, ref StringBuilder stringBuilder )
    {
        // A leaf is the tree's end point, holding two strings and two integers read in order.
        ParseString( dictionary, "name", ref target.name, ref stringBuilder );
        // type and std_id are read as ints. Their values are passed on unchanged.
        ParseInt( dictionary, "type", ref target.type, ref stringBuilder );
        ParseInt( dictionary, "std_id", ref target.std_id, ref stringBuilder );
        // url is read as a string only, and its format is not checked here.
        ParseString( dictionary, "url", ref target.url, ref stringBuilder );
    }
    public static void ParseStruct_SSvStoryLeaf( Dictionary<string,object> dictionary, string stName, ref SSvStoryLeaf target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            // A fresh leaf means a field whose key is missing keeps the new instance's default.
            target = new SSvStoryLeaf();
            Dictionary<string,object> stDictionary = (Dictionary<string,object>)dictionary[stName];
            ParseStruct_SSvStoryLeaf_Core( stDictionary, ref target, ref stringBuilder );
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
    /// <summary>
    /// Every node level calls this wrapper with the key "leaf", so all three levels share the same
    /// leaf layout.
    /// </summary>
    public static void ParseStructArray_SSvStoryLeaf( Dictionary<string,object> dictionary, string stName, ref SSvStoryLeaf[] target, ref StringBuilder stringBuilder )
    {
        if ( dictionary.ContainsKey( stName ) )
        {
            List<object> list = (List<object>)dictionary[stName];
            // A node with an empty leaf list gets a zero-length array. A missing leaf key instead
            // logs "convert error leaf" and leaves the field as the node's fresh instance had it.
            target = new SSvStoryLeaf[list.Count];

            int count = 0;
            foreach ( object obj in list )
            {
                target[count] = new SSvStoryLeaf();
                Dictionary<string,object> stDictionary = (Dictionary<string,object>)obj;
                // Each leaf is written straight into its slot through the ref, in list order,
                // before the next map is cast.
                ParseStruct_SSvStoryLeaf_Core( stDictionary, ref target[count], ref stringBuilder );
                count ++;
            }
        }
        else
        {
            stringBuilder.AppendLine( "convert error " + stName );
        }
    }
}
