//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CardExtendResponse : ServerWebResponse
{
	public		Int32		value;//増加量
	public		Int32		costStdId;
	public		Int32		costValue;

	public CardExtendResponse()
	{
		// Zero is what each field keeps when parsing does not assign it.
		this.value = 0;
		this.costStdId = 0;
		this.costValue = 0;

		this.__type = "CardExtend";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_CardExtendResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// C# rejects yield return inside a try that has a catch, so only MoveNext is guarded.
			// A parse exception goes to SetException and ends the loop instead of escaping the
			// coroutine.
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
