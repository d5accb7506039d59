/*
 * Holds the UserDetail reply: actor stats, equipped card slots, pickup fields and guild membership
 * for one user. The constructor gives every field a non-null default, and
 * ServerResponseParseHelper fills them while the caller steps ParseResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class UserDetailResponse : ServerWebResponse {
    public int id;
    public int actorId;
    public int level;
    public int actorScore;
    public string message;
    public int searchId;
    /// <summary>
    /// A long value.
    /// </summary>
    public long lastLoginTime;
    public string actorName;
    /// <summary>
    /// Each equipment slot (weapon, armor_body, armor_head, necklace, ring, orb) holds an
    /// SSvCardData.
    /// </summary>
    public SSvCardData weapon;
    public int baseHp;
    public int actorCost;
    public int costMax;
    public int actorPhysicAtk;
    public int actorMagicAtk;
    public int actorPhysicDef;
    public int actorMagicDef;
    public int actorStat;
    public SSvCardData armor_body;
    public SSvCardData armor_head;
    public SSvCardData necklace;
    public SSvCardData ring;
    public SSvCardData orb;
    public int pickup_category;
    public int pickup_id;
    public string pickup_data;
    public string pickup_mes;
    /// <summary>
    /// A long value, the same type as the guild_id used by the guild requests.
    /// </summary>
    public long guild_id;
    public string guild_name;

    /// <summary>
    /// Every field starts at zero, an empty string or a fresh SSvCardData, so none is null before
    /// parsing runs.
    /// </summary>
    public UserDetailResponse() {
        this.id = 0;
        this.actorId = 0;
        this.level = 0;
        this.actorScore = 0;
        this.message = string.Empty;
        this.searchId = 0;
        this.lastLoginTime = 0L;
        this.actorName = string.Empty;
        this.weapon = new SSvCardData();
        this.baseHp = 0;
        this.actorCost = 0;
        this.costMax = 0;
        this.actorPhysicAtk = 0;
        this.actorMagicAtk = 0;
        this.actorPhysicDef = 0;
        this.actorMagicDef = 0;
        this.actorStat = 0;
        this.armor_body = new SSvCardData();
        this.armor_head = new SSvCardData();
        this.necklace = new SSvCardData();
        this.ring = new SSvCardData();
        this.orb = new SSvCardData();
        this.pickup_category = 0;
        this.pickup_id = 0;
        this.pickup_data = string.Empty;
        this.pickup_mes = string.Empty;
        this.guild_id = 0L;
        this.guild_name = string.Empty;
        base.__type = "UserDetail";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator on each successful step; a thrown exception is stored
        // through SetException and ends iteration instead of propagating.
        IEnumerator en = ServerResponseParseHelper.ParseClass_UserDetailResponse(dictionary, this);
        while (true) {
            try {
                if (!en.MoveNext()) {
                    break;
                }
            }
            catch(Exception ex) {
                SetException(ex);
                break;
            }
            yield return en;
        }
    }
}
