/*
 * Converts a decoded response into typed game-data records: tutorials, navigator characters and
 * their messages, window texts, text entries, game parameters, player ranks and factory items. The
 * response arrives as nested Dictionary<string, object> and List<object> values. Each record type
 * has a private _Core routine that copies named fields through the shared ParseInt, ParseString
 * and ParseFloat helpers. Public wrappers look up a key and build a single record, a
 * one-dimensional array or a jagged two-dimensional array, running _Core on each element. Some
 * _Core routines call another type's wrapper for a nested field, so one call can descend several
 * levels. A missing key does not throw: the wrapper appends a "convert error" line naming the key
 * to the one StringBuilder passed down the chain, and leaves its target as it was.
 */
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public partial class ServerResponseParseHelper
{
    /// <summary>
    /// Reads the value under stName as a list of lists and rebuilds target as a jagged array. There
    /// is one row per outer list and one element per inner entry, each filled by
    /// ParseStruct_SSvTrainGrowFunc_Core. For a value shaped like [[a, b], [c]], the result has two
    /// rows of lengths 2 and 1. An empty outer list gives a zero-length array and no error line.
    /// When the key is absent, only the error line is written and target keeps whatever the caller
    /// passed in.
    /// </summary>
    public static void ParseStructArrayArray_SSvTrainGrowFunc(Dictionary<string, object> dictionary, string stName, ref SSvTrainGrowFunc[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            // The value must be a List<object>. Any other type makes this explicit cast throw
            // InvalidCastException. A null value passes the cast but then fails when Count is read
            // on the next line.
            List<object> dicArray = (List<object>)dictionary[stName];
            // Only the outer dimension is sized here. Each row is allocated inside the loop once
            // its own length is known, which is what lets rows differ in length.
            target = new SSvTrainGrowFunc[dicArray.Count][];
            // cnt0 and cnt1 advance in step with the enumeration, so target[i][j] always holds the
            // j-th entry of the i-th inner list, in source order.
            int cnt0 = 0;
            // The loop variable is typed List<object>, so each outer element is cast as it is
            // read. An element that is a plain object instead of a list throws rather than being
            // skipped.
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvTrainGrowFunc[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    // The slot gets a newly constructed instance before _Core writes into it by
                    // reference. Fields the source leaves out therefore keep the constructor's
                    // values, not whatever the slot held before.
                    target[cnt0][cnt1] = new SSvTrainGrowFunc();
                    // Every inner entry must itself be a key-value object; the cast throws for any
                    // other value, such as a bare number or string.
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    // The same StringBuilder is passed through, so messages from the field-level
                    // helpers join one shared log. They appear in the order the elements and their
                    // fields are visited.
                    ParseStruct_SSvTrainGrowFunc_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            // Nothing is thrown and target is not reassigned. The logged text is just "convert
            // error " followed by the key, so separate failures in one log can be told apart only
            // by their key names.
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Fills one tutorial record from an already-extracted dictionary, using the keys type, title,
	/// info and image. It makes no key check of its own and leaves per-field handling to ParseInt
	/// and ParseString. The single, array and jagged wrappers that follow all share it.
	/// </summary>
	private static void ParseStruct_SSvActTutorial_Core(Dictionary<string, object> dictionary, ref SSvActTutorial target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseString(dictionary, "title", ref target.title, ref stringBuilder);
		ParseString(dictionary, "info", ref target.info, ref stringBuilder);
		ParseString(dictionary, "image", ref target.image, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-record reader: the value stored under stName is itself a dictionary whose entries
	/// become the record's fields.
	/// </summary>
	public static void ParseStruct_SSvActTutorial(Dictionary<string, object> dictionary, string stName, ref SSvActTutorial target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			// target is replaced only after the key is known to exist, so a missing key leaves the
			// caller's existing record in place.
			target = new SSvActTutorial();
			// The nested value must be a dictionary; an array or scalar under this key makes the
			// cast throw.
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvActTutorial_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Builds a one-dimensional array sized to the list under stName, with index i taken from list
	/// entry i. A three-entry list, for example, gives target.Length 3. An empty list still
	/// replaces target, with a zero-length array, and logs nothing.
	/// </summary>
	public static void ParseStructArray_SSvActTutorial(Dictionary<string, object> dictionary, string stName, ref SSvActTutorial[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            // The previous array is discarded, not resized or merged, so entries from an earlier
            // parse into the same variable do not survive.
            target = new SSvActTutorial[dicArray.Count];
            int cnt0 = 0;
            // Elements are read as plain object here and cast to a dictionary in the body. The
            // jagged readers instead cast each outer element to a list in the foreach header.
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvActTutorial();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvActTutorial_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Same shape as the other jagged readers: the row count comes from the outer list and each
    /// row's length from its own inner list. An inner list that is empty gives a zero-length row,
    /// not a null one.
    /// </summary>
    public static void ParseStructArrayArray_SSvActTutorial(Dictionary<string, object> dictionary, string stName, ref SSvActTutorial[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvActTutorial[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvActTutorial[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvActTutorial();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvActTutorial_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Copies the sequence tutorial's scalar settings, plus its list of start conditions under
	/// "start" via ParseStructArray_SSvStartState. Fields are parsed in the order written here,
	/// which is also the order their error lines appear in the log.
	/// </summary>
	private static void ParseStruct_SSvSeqTutorial_Core(Dictionary<string, object> dictionary, ref SSvSeqTutorial target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		// The nested reader receives this tutorial's dictionary, not the response root. If "start"
		// is missing it logs "convert error start" without naming the enclosing tutorial, so in a
		// list of tutorials the message alone does not say which element lacked it. start then
		// keeps the value the newly constructed record gave it.
		ParseStructArray_SSvStartState(dictionary, "start", ref target.start, ref stringBuilder);
		ParseInt(dictionary, "priority", ref target.priority, ref stringBuilder);
		ParseString(dictionary, "title", ref target.title, ref stringBuilder);
		ParseString(dictionary, "content", ref target.content, ref stringBuilder);
		ParseString(dictionary, "image", ref target.image, ref stringBuilder);
		ParseInt(dictionary, "focus", ref target.focus, ref stringBuilder);
		ParseInt(dictionary, "flag", ref target.flag, ref stringBuilder);
		ParseInt(dictionary, "max_step", ref target.max_step, ref stringBuilder);
		ParseInt(dictionary, "open", ref target.open, ref stringBuilder);
		ParseInt(dictionary, "key_mission_step", ref target.key_mission_step, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-record reader for a sequence tutorial; its nested start list is rebuilt along with
	/// the scalar fields in the same call.
	/// </summary>
	public static void ParseStruct_SSvSeqTutorial(Dictionary<string, object> dictionary, string stName, ref SSvSeqTutorial target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			// Replacing target first means a sequence tutorial read twice into the same variable
			// does not keep the earlier start array.
			target = new SSvSeqTutorial();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvSeqTutorial_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Each element becomes a full sequence tutorial with its own start array. A list of two
	/// tutorials, each with three start entries, therefore yields two records holding three-element
	/// arrays.
	/// </summary>
	public static void ParseStructArray_SSvSeqTutorial(Dictionary<string, object> dictionary, string stName, ref SSvSeqTutorial[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvSeqTutorial[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvSeqTutorial();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvSeqTutorial_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged form: every inner list produces one row of sequence tutorials, each carrying its own
    /// nested start array.
    /// </summary>
    public static void ParseStructArrayArray_SSvSeqTutorial(Dictionary<string, object> dictionary, string stName, ref SSvSeqTutorial[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvSeqTutorial[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvSeqTutorial[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvSeqTutorial();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvSeqTutorial_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Leaf parser with three integer fields, type, stdid and num. It is reached from each sequence
	/// tutorial's start list as well as from the wrappers below.
	/// </summary>
	private static void ParseStruct_SSvStartState_Core(Dictionary<string, object> dictionary, ref SSvStartState target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseInt(dictionary, "stdid", ref target.stdid, ref stringBuilder);
		ParseInt(dictionary, "num", ref target.num, ref stringBuilder);
	}
	
	/// <summary>
	/// Reads one start condition stored directly under stName as a dictionary.
	/// </summary>
	public static void ParseStruct_SSvStartState(Dictionary<string, object> dictionary, string stName, ref SSvStartState target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvStartState();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvStartState_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Called directly and from ParseStruct_SSvSeqTutorial_Core. In the second case, dictionary is
	/// one tutorial entry and stName is "start".
	/// </summary>
	public static void ParseStructArray_SSvStartState(Dictionary<string, object> dictionary, string stName, ref SSvStartState[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvStartState[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                // A new instance per slot means a shorter list never keeps values from elements
                // parsed earlier into a larger array, since the whole array is recreated on the
                // previous line.
                target[cnt0] = new SSvStartState();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvStartState_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for start conditions, filled row by row in source order exactly like the other
    /// two-dimensional readers.
    /// </summary>
    public static void ParseStructArrayArray_SSvStartState(Dictionary<string, object> dictionary, string stName, ref SSvStartState[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvStartState[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvStartState[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvStartState();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvStartState_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}

	/// <summary>
	/// Reads type, file_chara and voice_time, then the messages list via
	/// ParseStructArray_SSvNaviCharaMessage. A navigator record therefore carries its whole message
	/// list with it.
	/// </summary>
	private static void ParseStruct_SSvNaviChara_Core(Dictionary<string, object> dictionary, ref SSvNaviChara target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseString(dictionary, "file_chara", ref target.file_chara, ref stringBuilder);
		ParseInt(dictionary, "voice_time", ref target.voice_time, ref stringBuilder);
		// messages is rebuilt from scratch on each parse; a two-entry list yields a two-element
		// array in source order. A missing key logs "convert error messages" and leaves the field
		// as constructed.
		ParseStructArray_SSvNaviCharaMessage(dictionary, "messages", ref target.messages, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-record reader for a navigator character; the dictionary under stName must hold the
	/// fields and the nested messages list.
	/// </summary>
	public static void ParseStruct_SSvNaviChara(Dictionary<string, object> dictionary, string stName, ref SSvNaviChara target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvNaviChara();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvNaviChara_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Each list entry becomes one navigator record, and each record's nested messages are parsed
	/// before moving to the next entry, so their error lines stay grouped per record.
	/// </summary>
	public static void ParseStructArray_SSvNaviChara(Dictionary<string, object> dictionary, string stName, ref SSvNaviChara[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvNaviChara[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvNaviChara();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvNaviChara_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for navigator characters; nesting goes three levels deep, because each element
    /// also parses its own messages array.
    /// </summary>
    public static void ParseStructArrayArray_SSvNaviChara(Dictionary<string, object> dictionary, string stName, ref SSvNaviChara[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvNaviChara[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvNaviChara[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvNaviChara();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvNaviChara_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Three fields per message: integer event_id and string message and file_voice. It is reached
	/// through the navigator's messages list or the wrappers below.
	/// </summary>
	private static void ParseStruct_SSvNaviCharaMessage_Core(Dictionary<string, object> dictionary, ref SSvNaviCharaMessage target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "event_id", ref target.event_id, ref stringBuilder);
		ParseString(dictionary, "message", ref target.message, ref stringBuilder);
		ParseString(dictionary, "file_voice", ref target.file_voice, ref stringBuilder);
	}
	
	/// <summary>
	/// Reads a single message whose fields sit in the dictionary stored under stName.
	/// </summary>
	public static void ParseStruct_SSvNaviCharaMessage(Dictionary<string, object> dictionary, string stName, ref SSvNaviCharaMessage target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvNaviCharaMessage();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvNaviCharaMessage_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Message array reader. When called from the navigator parser, dictionary is that navigator's
	/// entry and stName is "messages".
	/// </summary>
	public static void ParseStructArray_SSvNaviCharaMessage(Dictionary<string, object> dictionary, string stName, ref SSvNaviCharaMessage[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvNaviCharaMessage[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvNaviCharaMessage();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvNaviCharaMessage_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged message reader, sized and filled row by row like the other two-dimensional readers in
    /// this file.
    /// </summary>
    public static void ParseStructArrayArray_SSvNaviCharaMessage(Dictionary<string, object> dictionary, string stName, ref SSvNaviCharaMessage[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvNaviCharaMessage[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvNaviCharaMessage[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvNaviCharaMessage();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvNaviCharaMessage_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Reads a window definition: integer mode, then string type, two text bodies, two button
	/// labels and two URL strings. The key "type" goes through ParseString here, whereas the other
	/// records in this file read "type" with ParseInt. The same key name therefore does not imply
	/// the same value kind across records.
	/// </summary>
	private static void ParseStruct_SSvCommonWindowData_Core(Dictionary<string, object> dictionary, ref SSvCommonWindowData target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "mode", ref target.mode, ref stringBuilder);
		ParseString(dictionary, "type", ref target.type, ref stringBuilder);
		ParseString(dictionary, "head_str", ref target.head_str, ref stringBuilder);
		ParseString(dictionary, "body_str", ref target.body_str, ref stringBuilder);
		ParseString(dictionary, "btn1_str", ref target.btn1_str, ref stringBuilder);
		ParseString(dictionary, "btn2_str", ref target.btn2_str, ref stringBuilder);
		ParseString(dictionary, "url1", ref target.url1, ref stringBuilder);
		ParseString(dictionary, "url2", ref target.url2, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-record reader for window data stored as a dictionary under stName.
	/// </summary>
	public static void ParseStruct_SSvCommonWindowData(Dictionary<string, object> dictionary, string stName, ref SSvCommonWindowData target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvCommonWindowData();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvCommonWindowData_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Array reader for window data. Order is kept as sent, so index i always matches the i-th
	/// window entry in the response.
	/// </summary>
	public static void ParseStructArray_SSvCommonWindowData(Dictionary<string, object> dictionary, string stName, ref SSvCommonWindowData[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvCommonWindowData[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvCommonWindowData();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvCommonWindowData_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for window data with the same row-by-row sizing as the others.
    /// </summary>
    public static void ParseStructArrayArray_SSvCommonWindowData(Dictionary<string, object> dictionary, string stName, ref SSvCommonWindowData[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvCommonWindowData[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvCommonWindowData[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvCommonWindowData();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvCommonWindowData_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Three fields: integer id and string key and text.
	/// </summary>
	private static void ParseStruct_SSvText_Core(Dictionary<string, object> dictionary, ref SSvText target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "id", ref target.id, ref stringBuilder);
		ParseString(dictionary, "key", ref target.key, ref stringBuilder);
		ParseString(dictionary, "text", ref target.text, ref stringBuilder);
	}
	
	/// <summary>
	/// Reads one text entry stored under stName.
	/// </summary>
	public static void ParseStruct_SSvText(Dictionary<string, object> dictionary, string stName, ref SSvText target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvText();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvText_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Builds the text array in source order. Nothing here indexes entries by id or key or rejects
	/// duplicates, so two entries sharing a key both appear.
	/// </summary>
	public static void ParseStructArray_SSvText(Dictionary<string, object> dictionary, string stName, ref SSvText[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvText[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvText();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvText_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for text entries, one row per inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvText(Dictionary<string, object> dictionary, string stName, ref SSvText[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvText[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvText[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvText();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvText_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Pairs an integer key with a value read through ParseFloat, the only float field parsed in
	/// this file.
	/// </summary>
	private static void ParseStruct_SSvGameParam_Core(Dictionary<string, object> dictionary, ref SSvGameParam target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "key", ref target.key, ref stringBuilder);
		ParseFloat(dictionary, "value", ref target.value, ref stringBuilder);
	}
	
	/// <summary>
	/// Reads one key/value parameter stored under stName.
	/// </summary>
	public static void ParseStruct_SSvGameParam(Dictionary<string, object> dictionary, string stName, ref SSvGameParam target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvGameParam();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGameParam_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// The result is a flat list of key/value pairs in source order. It is not indexed or
	/// de-duplicated by key, so repeated keys produce repeated elements.
	/// </summary>
	public static void ParseStructArray_SSvGameParam(Dictionary<string, object> dictionary, string stName, ref SSvGameParam[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvGameParam[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvGameParam();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvGameParam_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for game parameters, sized per inner list like the others.
    /// </summary>
    public static void ParseStructArrayArray_SSvGameParam(Dictionary<string, object> dictionary, string stName, ref SSvGameParam[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvGameParam[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvGameParam[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvGameParam();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvGameParam_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Six integer fields (rank, exp, stp, cost, hp, sslot), then lvup, which is read as a string
	/// rather than a number.
	/// </summary>
	private static void ParseStruct_SSvPlayerRank_Core(Dictionary<string, object> dictionary, ref SSvPlayerRank target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "rank", ref target.rank, ref stringBuilder);
		ParseInt(dictionary, "exp", ref target.exp, ref stringBuilder);
		ParseInt(dictionary, "stp", ref target.stp, ref stringBuilder);
		ParseInt(dictionary, "cost", ref target.cost, ref stringBuilder);
		ParseInt(dictionary, "hp", ref target.hp, ref stringBuilder);
		ParseInt(dictionary, "sslot", ref target.sslot, ref stringBuilder);
		ParseString(dictionary, "lvup", ref target.lvup, ref stringBuilder);
	}
	
	/// <summary>
	/// Reads one rank record stored under stName.
	/// </summary>
	public static void ParseStruct_SSvPlayerRank(Dictionary<string, object> dictionary, string stName, ref SSvPlayerRank target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvPlayerRank();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvPlayerRank_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Builds the rank array in list order. The index comes from the position in the list, not from
	/// the rank field, so an out-of-order list stays out of order.
	/// </summary>
	public static void ParseStructArray_SSvPlayerRank(Dictionary<string, object> dictionary, string stName, ref SSvPlayerRank[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvPlayerRank[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvPlayerRank();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvPlayerRank_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for rank records, one row per inner list.
    /// </summary>
    public static void ParseStructArrayArray_SSvPlayerRank(Dictionary<string, object> dictionary, string stName, ref SSvPlayerRank[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvPlayerRank[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvPlayerRank[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvPlayerRank();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvPlayerRank_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
	/// <summary>
	/// Reads the item's identifiers, counts, texts and level thresholds, then its recipe through
	/// ParseStruct_SSvGameDataRecipeData. The recipe is a single nested record, not an array, so
	/// the recipe's own dictionary sits directly under "recipe".
	/// </summary>
	private static void ParseStruct_SSvGameDataFactoryItem_Core(Dictionary<string, object> dictionary, ref SSvGameDataFactoryItem target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "std_id", ref target.std_id, ref stringBuilder);
		ParseInt(dictionary, "num", ref target.num, ref stringBuilder);
		ParseInt(dictionary, "type", ref target.type, ref stringBuilder);
		ParseString(dictionary, "name", ref target.name, ref stringBuilder);
		ParseString(dictionary, "info", ref target.info, ref stringBuilder);
		ParseInt(dictionary, "unlock_lv", ref target.unlock_lv, ref stringBuilder);
		ParseInt(dictionary, "build_lv", ref target.build_lv, ref stringBuilder);
		ParseInt(dictionary, "close_lv", ref target.close_lv, ref stringBuilder);
		ParseInt(dictionary, "priority", ref target.priority, ref stringBuilder);
		// A missing recipe key logs "convert error recipe" and leaves recipe as the newly
		// constructed item had it. Fields parsed before it are kept.
		ParseStruct_SSvGameDataRecipeData(dictionary, "recipe", ref target.recipe, ref stringBuilder);
	}
	
	/// <summary>
	/// Single-item reader. The whole item, including its nested recipe, is rebuilt because target
	/// is replaced before parsing starts.
	/// </summary>
	public static void ParseStruct_SSvGameDataFactoryItem(Dictionary<string, object> dictionary, string stName, ref SSvGameDataFactoryItem target, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			target = new SSvGameDataFactoryItem();
			Dictionary<string, object> tmp = (Dictionary<string, object>)dictionary[stName];
			ParseStruct_SSvGameDataFactoryItem_Core(tmp, ref target, ref stringBuilder);
		}
		else
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}
	
	/// <summary>
	/// Each entry becomes a full factory item with its own recipe, parsed one item at a time in
	/// source order.
	/// </summary>
	public static void ParseStructArray_SSvGameDataFactoryItem(Dictionary<string, object> dictionary, string stName, ref SSvGameDataFactoryItem[]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvGameDataFactoryItem[dicArray.Count];
            int cnt0 = 0;
            foreach (object value0 in dicArray)
            {
                target[cnt0] = new SSvGameDataFactoryItem();
                Dictionary<string, object> tmp = (Dictionary<string, object>) value0;
                ParseStruct_SSvGameDataFactoryItem_Core(tmp, ref target[cnt0], ref stringBuilder);
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
    /// <summary>
    /// Jagged reader for factory items. Each element parses its own nested recipe, so one malformed
    /// recipe entry throws during the cast and stops the remaining rows.
    /// </summary>
    public static void ParseStructArrayArray_SSvGameDataFactoryItem(Dictionary<string, object> dictionary, string stName, ref SSvGameDataFactoryItem[][]target, ref StringBuilder stringBuilder)
	{
        if (dictionary.ContainsKey(stName))
        {
            List<object> dicArray = (List<object>)dictionary[stName];
            target = new SSvGameDataFactoryItem[dicArray.Count][];
            int cnt0 = 0;
            foreach (List<object> value0 in dicArray)
            {
                target[cnt0] = new SSvGameDataFactoryItem[value0.Count];
                int cnt1 = 0;
                foreach (object value1 in value0)
                {
                    target[cnt0][cnt1] = new SSvGameDataFactoryItem();
                    Dictionary<string, object> tmp = (Dictionary<string, object>) value1;
                    ParseStruct_SSvGameDataFactoryItem_Core(tmp, ref target[cnt0][cnt1], ref stringBuilder);
                    cnt1 ++;
                }
                cnt0 ++;
            }
        }
        else
        {
            stringBuilder.AppendLine("convert error " + stName);
        }
	}
}
