//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CardSellResponse : ServerWebResponse
{
	public		Int32		total_flora;
	public		Int32		total_rare_stone;

	public CardSellResponse()
	{
		// Both totals start at zero and keep it unless parsing assigns them.
		this.total_flora = 0;
		this.total_rare_stone = 0;

		this.__type = "CardSell";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_CardSellResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// Guarding only MoveNext lets the yield stay outside the try, which C# requires when a
			// catch is present. A thrown parse error is stored by SetException and closes the
			// loop.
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
