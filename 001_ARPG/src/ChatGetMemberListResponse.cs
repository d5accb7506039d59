//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatGetMemberListResponse : ServerWebResponse
{
	public		SSvFriendData[]		member_list;

	public ChatGetMemberListResponse()
	{
		// member_list starts null and stays null unless parsing fills it.
		this.member_list = null;

		this.__type = "ChatGetMemberList";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatGetMemberListResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// Only MoveNext is guarded because C# allows no yield inside a try with a catch.
			// Thrown parse errors reach SetException and end the loop.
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
