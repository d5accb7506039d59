/*
 * An enemy HP bar with two layers whose x scales show the target HP ratio and a trailing value
 * that moves toward it each frame. setHP sets the target to val / max, picks a speed that closes
 * the gap in about 40 updates and keeps the gauge shown for two seconds of real time, after which
 * Update hides it. While HP falls, hp shows the trailing value and hp_r the target; while it
 * rises, the two are swapped.
 */
using UnityEngine;

public class Action2DEnemyGauge : MonoBehaviour 
{
    public Transform hp_r;
    public Transform hp;
    public UISprite attr;
    private float time;
    private bool  activated = false;

    private float hpr = 1.0f;
    private float hpd = 1.0f;
    /// <summary>
    /// Divisor for setHP; 100 until setMaxHP is called.
    /// </summary>
    private float max = 100.0f;
    private float speed=0.01f;

    void Awake()
    {
        setActive(false);
    }

    private void Update()
    {
        if(activated)
        {
            if (time < Time.realtimeSinceStartup)
            {
                setActive(false);
            }
            else
            {
                hpd = updateGauge(hpr, hpd);
            }
        }
    }

    void setActive(bool flg)
    {
        activated = flg;
        this.gameObject.SetActive(flg);
    }

    float updateGauge(float r, float d)
    {
        if (d > r)
        {
            d -= speed;
            if (d < r)
            {
                d = r;
            }
            hp.localScale   = new Vector3(d, 1, 1);
            hp_r.localScale = new Vector3(r, 1, 1);
        }
        else if (d < r)
        {
            d += speed;
            if (d > r)
            {
                d = r;
            }
            hp.localScale	= new Vector3(r, 1, 1);
            hp_r.localScale = new Vector3(d, 1, 1);
        }
        return d;
    }

    public void setAttribute(int n)
    {
        // Indexes wrap modulo 7, and indexes 0 and 6 give the same sprite.
        string[] spr = {"IconNeutral", "IconStorm", "IconFire", "IconWater", "IconDark", "IconHoly", "IconNeutral", };
        n %= spr.Length;
        attr.spriteName = spr[n];
    }

    public void setMaxHP(int val)
    {
        max = (float)val;
    }

    public void setHP(int val)
    {
        // Once the target has reached 0, later calls are ignored and the gauge stays at zero.
        if(hpr == 0.0f)
        {
            return;
        }
        float r = (float)val / max;
        if(r == hpd)
        {
            return;
        }

        hpr = r;
        // Example: trailing 1.0 and target 0.5 give speed 0.0125, so the bar reaches its target
        // after 40 updates.
        speed = Mathf.Abs(hpd - hpr) / 40.0f;
        time = 2.0f + Time.realtimeSinceStartup;
        setActive(true);
    }

    public bool isActive()
    {
        return activated;
    }

    public void death()
    {
        if(activated)
        {
            if(hpr > 0.0f)
            {
                setHP(0);
            }
        }
    }
}
