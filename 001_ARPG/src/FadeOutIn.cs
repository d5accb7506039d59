/*
 * Draws a full-screen tint whose alpha rises over len seconds, holds at 1 for keep seconds, then
 * falls over len seconds, after which the object destroys itself. setTime and setColor must run
 * before Start fixes the timeline, and FadeNow is true from Start until destruction.
 */
using UnityEngine;

/// <summary>
/// フェードIN／OUT処理
/// </summary>
public class FadeOutIn : MonoBehaviour {
    Texture2D tex;
    Color col;
    Rect rect;
    float time;
    float end;
    float lt;   // Lazy時のずれ分
    float len = 1.0f;
    float st  = 0.0f;
    float keep = 1.0f;
    float ofst = 1.0f;
    public static bool FadeNow = false;

    /// <summary>
    /// フェードパラメタ指定
    /// </summary>
    /// <param name="t">フェードするまでの間隔</param>
    public void setTime(float t, float k) {
        // A zero interval falls back to a 0.5 s fade with no lead-in.
        this.len = st = t;
        this.keep = k;
        if (this.len == 0.0f) {
            this.len = 0.5f;
            st     = 0.0f;
        }
    }

    public void setColor(Color c) {
        this.col = c;
    }

    void Awake() {
        tex = new Texture2D(1, 1);
        col = new Color(0.0f, 0.0f, 0.0f, 0.0f);  // フェードの色
        rect  = new Rect(0.0f, 0.0f, Screen.width, Screen.height);
    }

    void Start() {
        float hf = keep * 0.5f;
        this.ofst = -hf / this.len;
        this.time = this.lt = Time.realtimeSinceStartup + this.st + hf;
        this.end = this.time + len + hf;
        FadeNow = true;
    }

    void Update() {
        float now = Time.realtimeSinceStartup;
        float dt = now - this.lt;
        // After a frame gap over 1/15 s, the timeline shifts by the gap minus one 1/60 s frame, so
        // the fade does not jump.
        if (dt > 1.0f / 15) {
            float df = dt - 1.0f / 60;
            this.time += df;
            this.end  += df;
        }
        if (now > this.end) {
            Destroy(this.gameObject);
            FadeNow = false;
            return;
        }
        // With setTime(1,1), hf is 0.5, so alpha clamps to 1 within 0.5 s of time and reaches 0
        // one second further out.
        float al = 1.0f - (Mathf.Abs(now - this.time) / this.len + this.ofst);
        al = al < 0.0f ? 0.0f : 1.0f < al ? 1.0f : al;
        col.a = al;
        this.lt = now;
    }

    void OnGUI() {
        tex.SetPixel(0, 0, col);
        tex.Apply();
        GUI.DrawTexture(rect, tex);
    }
}
