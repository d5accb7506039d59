/*
 * Holds the ActorModel reply: eleven integer appearance and equipment values that start at zero
 * and are written by the generated parse helper, which ParseResponse advances step by step.
 */
using System.Collections;
using System.Collections.Generic;
/** リクエストにセッションを含む */
[System.Serializable] 
public class ActorModelResponse : ServerWebResponse
{
	public int gender = 0;
	public int skin = 0;
	public int face = 0;
	public int eye = 0;
	public int hair = 0;
	public int hair_color = 0;
	public int armor = 0;
	public int weapon = 0;
	public int helm = 0;
	public int orb = 0;
	public int orb_lv = 0;
	
	public ActorModelResponse()
	{
		gender = 0;
		skin = 0;
		face = 0;
		eye = 0;
		hair = 0;
		hair_color = 0;
		armor = 0;
		weapon = 0;
		helm = 0;
		orb = 0;
		orb_lv = 0;
		__type = "ActorModel";
	}
	
	/** 送られてきたjsonデータをパースして、レスポンスを構成するクラスに格納する */
	public override IEnumerator ParseResponse(Dictionary<string, System.Object> dictionary)
	{
		
		IEnumerator ienum = ServerResponseParseHelper.ParseClass_ActorModelResponse(dictionary, this);

		// Only MoveNext is wrapped because C# forbids yield return inside a try block that has a
		// catch. A step that throws is stored through SetException and ends the loop instead of
		// reaching the caller.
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
