using System.Collections;
using System.Collections.Generic;
using System.Text;

public partial class ServerResponseParseHelper
{
	// 親クラス（共通項目）のパース.
	public static void ParseClass_ServerWebResponse(Dictionary<string, object> dictionary, ServerWebResponse target, ref StringBuilder stringBuilder)
	{
		ParseInt(dictionary, "res_code", ref target.res_code, ref stringBuilder);
		ParseString(dictionary, "msg", ref target.msg, ref stringBuilder);
		ParseInt(dictionary, "state", ref target.state, ref stringBuilder);
		ParseString(dictionary, "url", ref target.url, ref stringBuilder);
		ParseIntArray(dictionary, "award", ref target.award, ref stringBuilder);
		ParseStringArray(dictionary, "telop", ref target.telop, ref stringBuilder);
		ParseInt(dictionary, "client_wait", ref target.client_wait, ref stringBuilder);
	}

	static void ParseFloat_Core(object item, string stName, ref float fieldFloat, ref StringBuilder stringBuilder)
	{
		// On failure TryParse leaves 0 in the field and an error line is added; parsing of the
		// other fields goes on.
		if(!float.TryParse(item.ToString(), out fieldFloat))
		{
			stringBuilder.AppendLine("convert error " + stName);
		}
	}

	public static void ParseFloat(Dictionary<string, object> dictionary, string stName, ref float fieldFloat, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			ParseFloat_Core(dictionary[stName], stName, ref fieldFloat, ref stringBuilder);
		}
		else
		{
			// A missing key resets the field to 0 and adds no error line.
			fieldFloat = 0;
		}
	}

	public static void ParseFloatArray(Dictionary<string, object> dictionary, string stName, ref float[] fieldFloatArray, ref StringBuilder stringBuilder)
	{
		if(dictionary.ContainsKey(stName))
		{
			// The value must be a List<object>; any other type throws InvalidCastException.
			var kazu = (List<object>)dictionary[stName];
			fieldFloatArray = new float[kazu.Count];
			var i = 0;
			foreach(var item in kazu) {
				// kazu[i] is the same element as item; i only names the entry in errors, e.g.
				// "name[2]".
				ParseFloat_Core(kazu[i], stName + "[" + i + "]", ref fieldFloatArray[i], ref stringBuilder);
				++i;
			}
		}
		else
		{
			// A missing key gives null, not an empty array.
			fieldFloatArray = null;
		}
	}
}
