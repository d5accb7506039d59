/*
 * Holds the leader-change result. is_success is an int set by the helper parser and stays 0 if the
 * parser never assigns it; parse exceptions go to SetException.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildSetLeaderResponse : ServerWebResponse
{
    public int is_success;

    public GuildSetLeaderResponse()
    {
        this.is_success = 0;
        __type = "GuildSetLeader";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildSetLeaderResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
