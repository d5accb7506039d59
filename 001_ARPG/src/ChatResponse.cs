//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatResponse : ServerWebResponse
{
	public		SSvChatRecord[]		chat_record_list;

	public ChatResponse()
	{
		// chat_record_list starts null and stays so unless parsing fills it.
		this.chat_record_list = null;

		this.__type = "Chat";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// C# forbids yield return in a try with a catch, so only MoveNext is wrapped. A parse
			// exception goes to SetException and ends the loop.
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
