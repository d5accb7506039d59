//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatGroupRoomJoinResponse : ServerWebResponse
{
	public		sbyte		is_already_free;
	public		long		join_room;
	public		string		message;

	public ChatGroupRoomJoinResponse()
	{
		// All three fields keep these defaults unless parsing assigns them.
		this.is_already_free = 0;
		this.join_room = 0;
		this.message = string.Empty;

		this.__type = "ChatGroupRoomJoin";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatGroupRoomJoinResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// Only MoveNext runs in the try, because C# allows no yield return there alongside a
			// catch. A parse exception is stored by SetException and closes the loop.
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
