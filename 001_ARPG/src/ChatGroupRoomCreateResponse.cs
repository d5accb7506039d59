//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatGroupRoomCreateResponse : ServerWebResponse
{
	public		SSvChatThread		chat_thread;

	public ChatGroupRoomCreateResponse()
	{
		// chat_thread starts as a new object, not null, so it can be read even if parsing never
		// replaces it.
		this.chat_thread = new SSvChatThread();

		this.__type = "ChatGroupRoomCreate";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatGroupRoomCreateResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// MoveNext is the only guarded call, since C# forbids yield in a try with a catch. A
			// parse exception goes to SetException and ends the loop.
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
