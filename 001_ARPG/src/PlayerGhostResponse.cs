/*
 * Holds the PlayerGhost reply: player_ghost starts as a new SSvPlayerGhost and is filled by
 * ServerResponseParseHelper while ParseResponse is stepped.
 */
using System;
using System.Collections;
using System.Collections.Generic;

public class PlayerGhostResponse : ServerWebResponse {
    public SSvPlayerGhost player_ghost;

    public PlayerGhostResponse() {
        this.player_ghost = new SSvPlayerGhost();
        base.__type = "PlayerGhost";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // Yields the helper enumerator after each successful step; an exception is passed to
        // SetException and stops iteration without rethrowing.
        IEnumerator en = ServerResponseParseHelper.ParseClass_PlayerGhostResponse(dictionary, this);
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
