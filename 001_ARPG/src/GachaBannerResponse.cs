/*
 * Holds the GachaBanner reply: gacha_list starts null and is filled by ServerResponseParseHelper
 * as the caller steps ParseResponse.
 */
using System;
using System.Collections;
using System.Collections.Generic;

[Serializable]
public class GachaBannerResponse : ServerWebResponse {
    public SSvGachaBanner[] gacha_list;

    public GachaBannerResponse() {
        this.gacha_list = null;
        base.__type = "GachaBanner";
    }

    public override IEnumerator ParseResponse(Dictionary<string, object> dictionary) {
        // The helper enumerator itself is yielded on each step; an exception is passed to
        // SetException and stops iteration without rethrowing.
        IEnumerator en = ServerResponseParseHelper.ParseClass_GachaBannerResponse(dictionary, this);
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
