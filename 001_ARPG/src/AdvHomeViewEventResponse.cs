/*
 * Holds the AdvHomeViewEvent reply as an array of story top nodes, null until parsing.
 * ParseResponse advances the generated helper step by step and records a thrown exception through
 * SetException rather than rethrowing it.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
public class AdvHomeViewEventResponse : ServerWebResponse
{
	public SSvStoryTopNode[] node_list = null;
	
	public AdvHomeViewEventResponse()
	{
		node_list = null;
		__type = "AdvHomeViewEvent";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_AdvHomeViewEventResponse(dictionary, this);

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
