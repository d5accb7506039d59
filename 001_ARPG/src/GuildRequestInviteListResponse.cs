/*
 * Receives an invite list for the GuildRequestInviteList call, filled by a helper parse coroutine
 * that this override steps one MoveNext at a time.
 */
using System.Collections;
using System.Collections.Generic;

public class GuildRequestInviteListResponse : ServerWebResponse
{
    public SSvGuildInviteData[] invite_list;

    public GuildRequestInviteListResponse()
    {
        // Null, not an empty array, until parsing assigns it, so readers must check before
        // iterating.
        this.invite_list = null;
        __type = "GuildRequestInviteList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildRequestInviteListResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
