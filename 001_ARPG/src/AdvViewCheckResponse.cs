/*
 * Holds the AdvViewCheck reply, a single integer result that starts at 0. ParseResponse steps the
 * generated helper and yields after each step; a thrown exception is stored via SetException and
 * ends parsing.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
public class AdvViewCheckResponse : ServerWebResponse
{
	public int is_success = 0;
	public AdvViewCheckResponse()
	{
		is_success = 0;
		__type = "AdvViewCheck";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_AdvViewCheckResponse(dictionary, this);

		while(true)
		{
			try
			{
				if(!ienum.MoveNext())
				{
					break;	
				}
				
			}
			catch(System.Exception ex)
			{
				SetException(ex);
				break;
			}
			yield return ienum;
			
		}
	}
	
}
