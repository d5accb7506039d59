/*
 * Draws a number as digit sprites, least significant digit in nums[0], optionally followed by a
 * special-attack or plus icon, coloured and scaled by type. It then plays an animation and hides
 * the object after a delay. A counter stamped on each show lets a newer show keep an older
 * coroutine from hiding the object. A negative down makes the number count down toward val + down
 * over 30 frames and end in a final colour.
 */
using UnityEngine;
using System.Collections;

public class Action2DDamage : MonoBehaviour 
{

    public enum Type
    {
        Normal,
        Weak,
        Strong,
        Player,
        Recover,
        Special,
        Reduction,
        Num,
    };
    /// <summary>
    /// Number of digit slots; nums must hold at least this many objects, since show indexes up to
    /// nums[7].
    /// </summary>
    private const int max_num = 8;
    public Transform offset;
    public Animation anim;
    public GameObject[] nums;
    private UISprite[] sprites;
    private static float last_time = 0.0f;
    private float max_y;
    /// <summary>
    /// Digit count from the last show; count_down rewrites only these slots.
    /// </summary>
    private int num_num = 0;
    private Color[] color;
    /// <summary>
    /// Raised on each show; a coroutine hides the object only if the value still matches its own
    /// snapshot.
    /// </summary>
    private int id = 0;

    void Awake()
    {
        if (sprites == null)
        {
            int n = nums.Length;
            sprites = new UISprite[n];
            for (int i = 0; i < n; i++)
            {
                sprites[i] = nums[i].GetComponent<UISprite>();
            }

            // Indexed by type, one entry for each type from Normal to Reduction; count_down uses
            // the last one as the final colour.
            color    = new Color[7];
            color[0] = new Color(1.00f, 1.00f, 1.00f);
            color[1] = new Color(1.00f, 0.90f, 0.00f);
            color[2] = new Color(0.19f, 0.62f, 1.00f);
            color[3] = new Color(1.00f, 0.19f, 0.27f);
            color[4] = new Color(0.00f, 1.00f, 0.25f);
            color[5] = new Color(1.00f, 0.00f, 1.00f);
            color[6] = new Color(0.82f, 0.33f, 1.00f);
        }
        max_y = 200.0f;
        id = 0;
    }

    public Vector3 show(int val, int type, bool sp, Vector3 pos, float t, bool plus, int down = 0, float bs = 1.0f)
    {
        int val1 = val;
        if (sprites == null)
        {
            Awake();
        }
        // Per-type scale, multiplied by 0.35 for plus or 0.5 otherwise, then by bs: Special
        // without plus gives 2.0 * 0.5 = 1.0, and Normal with plus gives 0.35.
        float[] bItem	= {1.00f, 1.20f, 0.80f, 0.80f, 0.8f, 2.00f, 0.80f};
        Color  c		= color[type];
        float  n		= bItem[type] * (plus ? 0.35f : 0.5f) * bs;
        int    count	= 0;
        bool   flg		= false;

        // 現在のダメージを表示
        for (int i = 0; i < max_num; i++)
        {
            GameObject obj = nums[i];
            if (flg)
            {
                obj.SetActive(false);
            }
            else
            {
                obj.SetActive(true);
                obj.transform.localScale = new Vector3(1, 1, 1);
                // Digits are taken from the low end: 305 puts 5 in slot 0, 0 in slot 1 and 3 in
                // slot 2, with count 3.
                int   num = val % 10;
                val /= 10;
                UISprite spr = sprites[i];
                spr.spriteName = string.Format("NumberIcon_{0}", num);
                spr.color = c;

                // 表示終了
                if (val <= 0)
                {
                    count = num_num = i + 1;
                    flg = true;
                    if (count < max_num)
                    {
                        // 必殺アイコン
                        if (sp)
                        {
                            // Moving i to count puts the icon in the next free slot; the loop then
                            // resumes past it and hides the remaining slots, since flg is set.
                            i = count;
                            obj = nums[i];
                            obj.SetActive(true);
                            obj.transform.localScale = new Vector3(0.8f, 0.8f, 1);
                            spr = sprites[i];
                            spr.spriteName = "SpAttackIcon";
                            spr.color = c;
                        }

                        // 足すマーク
                        else if (plus)
                        {
                            i = count;
                            obj = nums[i];
                            obj.SetActive(true);
                            obj.transform.localScale = new Vector3(1, 1, 1);
                            spr = sprites[i];
                            spr.spriteName = "NumberIcon_plus";
                            spr.color = c;
                        }
                    }
                }
            }
        }

        // ダメージ数分アニメ位置をズラす
        float x = -(max_num - count + max_num) * 30;
        if (plus)
        {
            x = count * 60 + 240;
        }
        offset.localPosition = new Vector3(x, 0, 0);

        // 座標
        base.transform.position = pos;
        base.transform.localScale = new Vector3(n, n, 1);

        // 表示
        this.gameObject.SetActive(true);

        // 演出
        id++;
        if (down >= 0)
        {
            // 固定値表示
            float delay = (type == 3) ? 0.3f : 0.0f;

            StartCoroutine(delayShow(t, id, delay));
        }
        else
        {
            // 値が変動する
            StartCoroutine(delayShowCountDown(t, id, val1, down));
        }
        // The offset's world position after this layout.
        return offset.position;
    }

    void count_down(int val, bool last = false)
    {
        bool flg = false;
        // A shorter value hides the upper slots; slots past num_num are never touched.
        for (int i = 0; i < num_num; i++)
        {
            if (flg)
            {
                GameObject obj = nums[i];
                obj.SetActive(false);
            }
            else
            {
                int num = val % 10;
                val /= 10;
                UISprite spr = sprites[i];
                spr.spriteName = string.Format("NumberIcon_{0}", num);

                // 表示終了
                if (val <= 0)
                {
                    flg = true;
                }
            }
        }

        // 決定
        if (last)
        {
            Color c = color[6];
            for (int i = 0; i < max_num; i++)
            {
                UISprite spr = sprites[i];
                spr.color = c;
            }
        }
    }

    IEnumerator delayShowCountDown(float t, int d, int val, int down)
    {
        anim.Rewind();
        anim.Play();
        yield return new WaitForSeconds(0.3f);
        anim.Stop();

        // カウントダウン
        int frms	= 30;	
        // Example: val 100, down -40 gives result 60 and dec = 40 / 30 = 1, so 30 frames show 99
        // down to 70, then the final step jumps to 60.
        int result	= val + down;
        // The result is clamped at 0.
        if(result < 0)
        {
            result = 0;
        }
        int dec	= (val - result) / frms;
        if(dec < 1)
        {
            dec = 1;
        }
        for (int i = 0; i < frms; i++)
        {
            yield return 0;
            val -= dec;
            if(val < result)
            {
                break;
            }
            count_down(val);
        }

        // 結果を表示
        yield return 0;
        count_down(result, true);
        anim.Play();
        yield return new WaitForSeconds(t);

        // A later show has changed id, so this coroutine leaves the object visible for it.
        if (id != d)
        {
            yield break;
        }
        this.gameObject.SetActive(false);
    }

    IEnumerator delayShow(float t, int n, float stop)
    {
        anim.Rewind();
        // With a pause, one frame is played and then held until the wait ends.
        if (stop > 0.0f)
        {
            anim.Play();
            yield return 0;
            anim.Stop();
            yield return new WaitForSeconds(stop);
        }
        anim.Play();
        yield return new WaitForSeconds(t);

        if (id != n)
        {
            yield break;
        }
        this.gameObject.SetActive(false);
    }
}
