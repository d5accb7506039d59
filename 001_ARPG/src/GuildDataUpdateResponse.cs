/*
 * Holds the GuildDataUpdate reply: data starts as a fresh SSvGuildData, the same type that
 * GuildDataResponse holds, and ServerResponseParseHelper fills it during ParseResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GuildDataUpdateResponse : ServerWebResponse {
    public SSvGuildData data;

    public GuildDataUpdateResponse() {
        this.data = new SSvGuildData();
        base.__type = "GuildDataUpdate";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator after each successful step; a thrown exception goes to
        // SetException and ends iteration without propagating.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDataUpdateResponse(dictionary, this);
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
