/*
 * Holds the FriendSearch reply: datas starts null, and ServerResponseParseHelper fills it while
 * the caller steps ParseResponse as a coroutine.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class FriendSearchResponse : ServerWebResponse {
    public SSvFriendData[] datas;

    public FriendSearchResponse() {
        this.datas = null;
        base.__type = "FriendSearch";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Each successful step yields the helper enumerator itself; an exception is stored through
        // SetException and ends the loop instead of propagating.
        IEnumerator en = ServerResponseParseHelper.ParseClass_FriendSearchResponse(dictionary, this);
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
