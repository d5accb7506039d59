using System;
using System.Collections;
using System.Collections.Generic;
/// <summary>
/// Description  ﾁｭｰﾄﾘｱﾙｽﾃｰﾀｽの取得
/// </summary>
[System.Serializable]
public class TutorialLoadResponse : ServerWebResponse {
	public SSvTutorialFlag[]	flags;
	
	public TutorialLoadResponse () {
		//	Type
		this.flags	= null;
		this.__type	= "TutorialLoad";
	}

	public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
		IEnumerator en = ServerResponseParseHelper.ParseClass_TutorialLoadResponse(dictionary, this);
		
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
