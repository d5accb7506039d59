/*
 * Receives the invite list for the GuildReceivedInviteList call. invite_list stays null until the
 * helper parser fills it, and parse exceptions go to SetException, which ends the iteration.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildReceivedInviteListResponse : ServerWebResponse
{
    public SSvGuildInviteData[] invite_list;

    public GuildReceivedInviteListResponse()
    {
        this.invite_list = null;
        __type = "GuildReceivedInviteList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildReceivedInviteListResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            // Yields the inner enumerator itself, not its Current, to the outer driver.
            yield return en;
        }
    }
};
