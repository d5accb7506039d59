using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  EVENT-POINT交換ｼｮｯﾌﾟ配布
/// </summary>
[System.Serializable]
public class EventRewardGetResponse : ServerWebResponse {
	public SSvRewardData[]	reward_data_list;
	
	public EventRewardGetResponse () {
		//	Type
		this.reward_data_list =	null;
		this.__type	= "EventRewardGet";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_EventRewardGetResponse(dictionary, this);
		
		while (true) {
			try {
				if (!en.MoveNext()) {
					break;
				}
			}
			catch(System.Exception ex) {
				// Let the Lookup function what the nature of the exception was.
				this.SetException(ex);
				break;
			}
			yield return en;
		}
	}
}
