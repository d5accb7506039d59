/*
 * Represents one item icon in the login-bonus menu that shows a count, skips ahead on tap and
 * opens item details on long press. Setting stdId wires the touch handlers and locates the hidden
 * number plate, so it must happen before SetNum and before loginBonus is needed by a tap.
 */
using UnityEngine;

public class MenuItemBaseTarget : Base
{
    private GameObject mNumPlate;
    private UILabel mNumber;
    private MenuLoginBonus m_loginBonus;
    private int m_stdId;

    public MenuLoginBonus loginBonus
    {
        set
        {
            this.m_loginBonus = value;
        }
    }

    public int stdId
    {
        set
        {
            this.m_stdId = value;
            this.Set();
        }
    }

    private void Set()
    {
        // Set assigns the delegates rather than adding to them, so setting stdId again replaces
        // the earlier handlers.
        EventListener.Get(base.gameObject).mOnLongPress = new VoidDelegate(this.LongTouchCb);
        EventListener.Get(base.gameObject).mOnTouchEnd = new VoidDelegate(this.TouchCb);
        this.mNumPlate = base.transform.BrutalFind("MatNum", true).gameObject;
        this.mNumber = base.transform.BrutalFind("MatNum/Text", true).GetComponent<UILabel>();
        this.mNumPlate.SetActive(false);
    }

    public void SetNum(int num)
    {
        // This relies on the plate found in Set. The plate stays hidden until a count is given.
        this.mNumPlate.SetActive(true);
        this.mNumber.text = num.ToString();
    }

    private void TouchCb(GameObject go)
    {
        this.m_loginBonus.SetSkip();
    }

    private void LongTouchCb(GameObject go)
    {
        // A long press passes the stored stdId to CommonMiscStatus, with null and both flags
        // false.
        MonoSingleton<CommonMiscStatus>.GetInstance().SetData(this.m_stdId, null, false, false);
    }
}
