/*
 * Holds the CurrentActor reply. The constructor creates current_actor, so it is non-null before
 * parsing. ParseResponse drives the generated helper step by step and stores a thrown exception
 * with SetException.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class CurrentActorResponse : ServerWebResponse
{
	public SSvActor current_actor;
	public CurrentActorResponse()
	{
		current_actor = new SSvActor();
		__type = "CurrentActor";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_CurrentActorResponse(dictionary, this);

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
