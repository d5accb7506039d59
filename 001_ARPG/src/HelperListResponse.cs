/*
 * Holds the HelperList reply: player_ghost starts as a fresh SSvPlayerGhost, the same type
 * PlayerGhostResponse holds, and ServerResponseParseHelper fills it.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class HelperListResponse : ServerWebResponse {
    public SSvPlayerGhost player_ghost;

    public HelperListResponse() {
        this.player_ghost = new SSvPlayerGhost();
        base.__type = "HelperList";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Each successful step yields the helper enumerator itself; an exception is recorded via
        // SetException and ends iteration.
        IEnumerator en = ServerResponseParseHelper.ParseClass_HelperListResponse(dictionary, this);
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
