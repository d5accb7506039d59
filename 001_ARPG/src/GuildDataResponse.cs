/*
 * Holds a GuildData reply: data starts as a new SSvGuildData, and ServerResponseParseHelper fills
 * it while ParseResponse is stepped.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GuildDataResponse : ServerWebResponse {
    public SSvGuildData data;

    public GuildDataResponse() {
        this.data = new SSvGuildData();
        base.__type = "GuildData";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator on each step; any exception from stepping is handed to
        // SetException and ends iteration.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildDataResponse(dictionary, this);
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
