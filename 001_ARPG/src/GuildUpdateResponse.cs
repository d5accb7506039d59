/*
 * Holds the guild data returned after an update. guild_data starts as an empty SSvGuildData rather
 * than null, and the helper parse coroutine fills it, reporting exceptions through SetException.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildUpdateResponse : ServerWebResponse
{
    public SSvGuildData guild_data;
    public GuildUpdateResponse()
    {
        this.guild_data = new SSvGuildData();
        __type = "GuildUpdate";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildUpdateResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
