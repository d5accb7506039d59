/*
 * Holds the GuildYell result: an integer get_num and a guild_coin item record. The helper parse
 * coroutine that this override steps fills both, and exceptions go to SetException.
 */
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GuildYellResponse : ServerWebResponse
{
    public int get_num;
    public SSvItemData guild_coin;
    public GuildYellResponse()
    {
        this.get_num = 0;
        // Created up front so guild_coin is non-null even before parsing.
        this.guild_coin = new SSvItemData();
        __type = "GuildYell";
    }
    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary)
    {
        IEnumerator en = ServerResponseParseHelper.ParseClass_GuildYellResponse(dictionary, this);
        while (true)
        {
            try { if (!en.MoveNext()) break; }
            catch (System.Exception e) { SetException(e); break; }
            yield return en;
        }
    }
};
