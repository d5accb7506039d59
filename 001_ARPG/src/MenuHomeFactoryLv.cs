/*
 * Shows a factory level as one or two digit sprites, each named SPR_NUM_HEAD followed by the
 * digit.
 */
using UnityEngine;

public class MenuHomeFactoryLv : Base
{
    readonly string SPR_NUM_HEAD = "BgHeadingNum";

    public UISprite m_lvClass10;
    public UISprite m_lvClass1;

    public void SetLv( int _lv )
    {
        // Clamped so at most two digits are needed: 123 becomes 99, and both sprites become
        // "BgHeadingNum9".
        if (_lv > 99) _lv = 99;

        // A single digit uses the tens sprite and hides the ones sprite: 7 sets m_lvClass10 to
        // "BgHeadingNum7". 42 sets the tens to 4 and the ones to 2.
        if( _lv < 10 )
        {
            m_lvClass1.gameObject.SetActive( false );
            m_lvClass10.spriteName = SPR_NUM_HEAD + _lv.ToString();
        }
        else
        {
            m_lvClass1.gameObject.SetActive( true );
            m_lvClass10.spriteName = SPR_NUM_HEAD + ( _lv/10).ToString();
            m_lvClass1.spriteName = SPR_NUM_HEAD + (_lv%10).ToString();
        }
    }
}
