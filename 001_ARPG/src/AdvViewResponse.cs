/*
 * Holds the AdvView reply as an array of story top nodes, null before parsing. ParseResponse
 * advances the generated helper step by step; if a step throws, it stores the exception with
 * SetException and stops.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class AdvViewResponse : ServerWebResponse
{
	public SSvStoryTopNode[] node_list = null;
	
	public AdvViewResponse()
	{
		node_list = null;
		__type = "AdvView";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_AdvViewResponse(dictionary, this);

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
