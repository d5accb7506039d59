/*
 * Receives the StoryView reply into data, which starts as an empty SSvStoryTopNode rather than
 * null; ServerResponseParseHelper's parser fills it and a thrown exception is recorded by
 * SetException.
 */
using System.Collections.Generic;

public class StoryViewResponse : ServerWebResponse
{
	public SSvStoryTopNode data;

	public StoryViewResponse()
	{
		data = new SSvStoryTopNode();
		__type = "StoryView";
	}

	public override System.Collections.IEnumerator ParseResponse(Dictionary<string, object> dictionary)
	{
		System.Collections.IEnumerator enumerator = ServerResponseParseHelper.ParseClass_StoryViewResponse(dictionary, this);
		while (true)
		{
			try
			{
				if (!enumerator.MoveNext())
				{
					break;
				}
			}
			catch (System.Exception ex)
			{
				SetException(ex);
				break;
			}
			yield return enumerator;
		}
	}
}
