/*
 * Holds the RegistActor reply. The constructor allocates new_actor, so it is non-null before
 * parsing. ParseResponse steps the generated helper, records a thrown exception through
 * SetException and stops.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class RegistActorResponse : ServerWebResponse
{
	public SSvNewActor new_actor;
	public RegistActorResponse()
	{
		new_actor = new SSvNewActor();
		__type = "RegistActor";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_RegistActorResponse(dictionary, this);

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
