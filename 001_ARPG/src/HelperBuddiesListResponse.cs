/*
 * Holds the HelperBuddiesList reply: friend_list, of the same element type as
 * FriendSearchResponse.datas, starts null and is filled by ServerResponseParseHelper.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class HelperBuddiesListResponse : ServerWebResponse {
    public SSvFriendData[] friend_list;

    public HelperBuddiesListResponse() {
        this.friend_list = null;
        base.__type = "HelperBuddiesList";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator on each successful step; if stepping throws, SetException
        // records it and iteration stops.
        IEnumerator en = ServerResponseParseHelper.ParseClass_HelperBuddiesListResponse(dictionary, this);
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
