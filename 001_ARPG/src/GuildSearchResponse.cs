/*
 * Holds guild search results. guild_list is null until the helper parser fills it, and any
 * exception during a parse step goes to SetException before iteration stops.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildSearchResponse : ServerWebResponse
{
    public SSvGuildData[] guild_list;
    public GuildSearchResponse()
    {
        this.guild_list = null;
        __type = "GuildSearch";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildSearchResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
