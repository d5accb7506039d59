//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CardListResponse : ServerWebResponse
{
	public		SSvEquipData[]		equiped;//装備しているカード
	public		SSvCardData[]		card;//未装備のカード

	public CardListResponse()
	{
		// Both arrays start null and stay null unless parsing assigns them, so test for null
		// before reading Length.
		this.equiped = null;
		this.card = null;

		this.__type = "CardList";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_CardListResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// MoveNext sits alone in the try because C# forbids yield return there; a parse
			// exception is recorded through SetException and stops the loop.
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
