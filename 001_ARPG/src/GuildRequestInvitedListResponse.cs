/*
 * Receives an invite list for the GuildRequestInvitedList call. The helper parser fills
 * invite_list while this override drives it and reports any exception through SetException.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildRequestInvitedListResponse : ServerWebResponse
{
    public SSvGuildInviteData[] invite_list;

    public GuildRequestInvitedListResponse()
    {
        this.invite_list = null;
        __type = "GuildRequestInvitedList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildRequestInvitedListResponse(dictionary, this);
        while (true)
        {
            // A throw and a finished parser both end the loop, so a failed parse simply stops
            // yielding.
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
