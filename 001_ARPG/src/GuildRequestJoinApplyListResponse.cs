/*
 * Receives the join applications for the GuildRequestJoinApplyList call. apply_list starts null
 * and is set by the helper parse coroutine, which this override advances step by step.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildRequestJoinApplyListResponse : ServerWebResponse
{
    public SSvGuildJoinApplyData[] apply_list;

    public GuildRequestJoinApplyListResponse()
    {
        this.apply_list = null;
        // Matches the label the request side passes to ServerWebRequest.
        __type = "GuildRequestJoinApplyList";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildRequestJoinApplyListResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
