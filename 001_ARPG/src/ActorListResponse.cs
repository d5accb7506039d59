/*
 * Holds the ActorList reply, an array of actor details that stays null until parsing fills it.
 * ParseResponse advances the generated helper one MoveNext at a time and yields after each step.
 * If a step throws, it records the exception with SetException and stops.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class ActorListResponse : ServerWebResponse
{
	public SSvActorDetail[] actor_list = null;
	
	public ActorListResponse()
	{
		actor_list = null;
		__type = "ActorList";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_ActorListResponse(dictionary, this);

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
