/*
 * Holds the server's join application list, filled into apply_list by a helper parse coroutine
 * that this class steps through.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildReceiveJoinApplyListResponse : ServerWebResponse
{
    public SSvGuildJoinApplyData[] apply_list;

    public GuildReceiveJoinApplyListResponse()
    {
        this.apply_list = null;
        __type = "GuildReceiveJoinApplyList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildReceiveJoinApplyListResponse(dictionary, this);
        // C# forbids yield return inside a try with a catch, so only MoveNext is guarded and each
        // step is yielded outside it.
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
