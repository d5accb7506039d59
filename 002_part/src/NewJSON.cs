/// <summary>
/// JSON変換 (パーサはDorbetor.NewJSONのもの)
/// </summary>
public class NewJSON
{
	public static object JsonDecode(string json)
	{
		// Both methods only forward to Dorbetor.NewJSON, so its parser and encoder set every rule.
		return Dorbetor.NewJSON.JsonDecode(json);
	}

	public static string JsonEncode(object obj)
	{
		return Dorbetor.NewJSON.JsonEncode(obj);
	}
}
