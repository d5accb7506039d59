/*
 * Receives the TutorialStepOld result into is_success, which is 0 until parsed; ParseResponse
 * advances the helper one step per yield and turns a thrown exception into SetException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class TutorialStepOldResponse : ServerWebResponse
{
	public int is_success;

	public TutorialStepOldResponse()
	{
		is_success = 0;
		__type = "TutorialStepOld";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_TutorialStepOldResponse(dictionary, this);
		while(true)
		{
			try
			{
				if(en.MoveNext() == false)
				{
					break;
				}
			}
			catch(System.Exception ex)
			{
				this.SetException(ex);
				break;
			}
			yield return en;
		}
	}
}
