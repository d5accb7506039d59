/*
 * Response tagged RegistNoahId. ParseResponse advances the helper parser one step per yield. If a
 * step throws, the exception goes to SetException and parsing ends instead of the error leaving
 * the coroutine.
 */
using System.Collections;
using System.Collections.Generic;

/// <summary>Noah ID 登録のレスポンス（共通項目のみ）</summary>
[System.Serializable]
public class RegistNoahIdResponse : ServerWebResponse
{
	public RegistNoahIdResponse()
	{
		__type = "RegistNoahId";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator ie = ServerResponseParseHelper.ParseClass_RegistNoahIdResponse(dictionary, this);
		while(true)
		{
			try{
				if (!ie.MoveNext()){
					break;
				}
			}catch(System.Exception e){
				SetException(e);
				break;
			}
			yield return ie;
		}
	}
}
