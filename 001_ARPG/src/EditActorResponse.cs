/*
 * Holds the EditActor reply. The constructor allocates edit_actor, so it is non-null before
 * parsing. ParseResponse advances the generated helper step by step and stores a thrown exception
 * with SetException.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class EditActorResponse : ServerWebResponse
{
	public SSvEditActor edit_actor;
	public EditActorResponse()
	{
		edit_actor = new SSvEditActor();
		__type = "EditActor";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_EditActorResponse(dictionary, this);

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
