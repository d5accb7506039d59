/*
 * Holds one user's guild data. data is created up front as an empty SSvGuildUserData, then filled
 * by a helper parse coroutine that this override steps, sending exceptions to SetException.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildUserDataResponse : ServerWebResponse
{
    public SSvGuildUserData data;

    public GuildUserDataResponse()
    {
        this.data = new SSvGuildUserData();
        __type = "GuildUserData";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildUserDataResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
