//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class ChatEntryResponse : ServerWebResponse
{
	public		string		key;
	public		string[]	room_list;

	public ChatEntryResponse()
	{
		// key and room_list keep these defaults unless parsing assigns them; room_list in
		// particular can stay null.
		this.key = string.Empty;
		this.room_list = null;

		this.__type = "ChatEntry";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_ChatEntryResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// Parse exceptions from MoveNext are caught, passed to SetException and end the loop.
			// The yield is kept outside the try because C# forbids it there.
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
