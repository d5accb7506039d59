/*
 * Parses a response tagged TutorialOldStep that has no fields of its own; ParseResponse only runs
 * the helper and records any exception through SetException.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class TutorialOldStepResponse : ServerWebResponse
{
	public TutorialOldStepResponse()
	{
		__type = "TutorialOldStep";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		IEnumerator en = ServerResponseParseHelper.ParseClass_TutorialOldStepResponse(dictionary, this);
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
