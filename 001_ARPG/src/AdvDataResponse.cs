/*
 * Holds the AdvData reply, an array of adventure entries left null until parsing. ParseResponse
 * steps the generated helper and yields after each step; any exception is stored with SetException
 * and parsing stops.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class AdvDataResponse : ServerWebResponse
{
	public SSvAdvData[] adv_data_list = null;
	
	public AdvDataResponse()
	{
		adv_data_list = null;
		__type = "AdvData";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_AdvDataResponse(dictionary, this);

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
