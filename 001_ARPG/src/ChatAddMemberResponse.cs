//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatAddMemberResponse : ServerWebResponse
{
	public		Int32		is_success;

	public ChatAddMemberResponse()
	{
		// is_success stays zero unless parsing assigns it.
		this.is_success = 0;

		this.__type = "ChatAddMember";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatAddMemberResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// Only MoveNext is inside the try, since C# allows no yield return in a try with a
			// catch. An exception during parsing goes to SetException and ends the loop.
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
