/*
 * Holds the guild member list the server returns and fills it by stepping a helper parse
 * coroutine. Any exception thrown mid-parse goes to SetException and ends the iteration instead of
 * propagating.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildOwnMemberListResponse : ServerWebResponse
{
    public SSvGuildMemberData[] list;

    public GuildOwnMemberListResponse()
    {
        this.list = null;
        __type = "GuildOwnMemberList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildOwnMemberListResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
