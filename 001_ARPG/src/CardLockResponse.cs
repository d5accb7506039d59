//自動生成
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class CardLockResponse : ServerWebResponse
{
	public		Int32		is_success;//0:一般エラー/1:成功/2:成長素材として指定されているカード

	public CardLockResponse()
	{
		// The zero default is the general-error code listed above, so a response whose field
		// parsing never sets reads as a failure.
		this.is_success = 0;

		this.__type = "CardLock";
	}

	public override IEnumerator ParseResponse(Dictionary<string,System.Object> dictionary)
	{
		var e = ServerResponseParseHelper.ParseClass_CardLockResponse(dictionary, this);
		while (true)
		{
			bool flgEnd = false;
			// The catch routes parse exceptions to SetException and ends iteration; the yield
			// stays outside the try, as C# requires.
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
