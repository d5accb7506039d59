/*
 * Holds the GachaLineUp reply: line_up starts null and is filled by ServerResponseParseHelper as
 * ParseResponse is stepped.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GachaLineUpResponse : ServerWebResponse {
    public SSvBaseInfo[] line_up;

    public GachaLineUpResponse() {
        this.line_up = null;
        base.__type = "GachaLineUp";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // The helper enumerator is yielded on every successful step; a thrown exception is
        // recorded via SetException and ends iteration quietly.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GachaLineUpResponse(dictionary, this);
        while (true) {
            try {
                if (!en.MoveNext()) {
                    break;
                }
            }
            catch(Exception ex) {
                SetException(ex);
                break;
            }
            yield return en;
        }
    }
}
