//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatExitResponse : ServerWebResponse
{
	public		Int32		is_success;

	public ChatExitResponse()
	{
		// Zero remains if parsing never assigns is_success.
		this.is_success = 0;

		this.__type = "ChatExit";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatExitResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// C# bars yield return inside a try with a catch, so only MoveNext is wrapped. A parse
			// exception is handed to SetException and stops the loop.
			try{ flgEnd = !e.MoveNext(); }
			catch(Exception exObj)
			{
				flgEnd = true;
				Exception ex = exObj;
				this.SetException(ex);
			}
			if (flgEnd) break;

			yield return e;
		}
	}
}
