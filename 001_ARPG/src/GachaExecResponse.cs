/*
 * Holds the GachaExec reply: gacha_effect starts null until ServerResponseParseHelper fills it
 * during the ParseResponse coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GachaExecResponse : ServerWebResponse {
    public SSvGachaEffect[] gacha_effect;

    public GachaExecResponse() {
        this.gacha_effect = null;
        base.__type = "GachaExec";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator after each successful step; if stepping throws, the
        // exception goes to SetException and iteration ends.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GachaExecResponse(dictionary, this);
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
