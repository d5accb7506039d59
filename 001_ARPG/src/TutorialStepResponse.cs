/*
 * Receives the TutorialStep result into is_success, which is 0 until parsed; any exception from
 * the helper's MoveNext is stored through SetException and ends the parse.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class TutorialStepResponse : ServerWebResponse
{
	public int is_success;

	public TutorialStepResponse()
	{
		is_success = 0;
		__type = "TutorialStep";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_TutorialStepResponse(dictionary, this);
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
