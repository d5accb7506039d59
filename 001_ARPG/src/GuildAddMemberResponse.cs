/*
 * Holds the GuildAddMember reply: data starts as a fresh SSvGuildUserData rather than null, and
 * ServerResponseParseHelper fills it during ParseResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GuildAddMemberResponse : ServerWebResponse {
    public SSvGuildUserData data;

    public GuildAddMemberResponse() {
        this.data = new SSvGuildUserData();
        base.__type = "GuildAddMember";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Each successful step yields the helper enumerator itself; an exception is stored with
        // SetException and the loop stops without rethrowing.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildAddMemberResponse(dictionary, this);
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
