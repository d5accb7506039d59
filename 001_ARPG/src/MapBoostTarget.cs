/*
 * A card component that forwards its item's stdId to the owning MapBoostList on click, unless its
 * use icon shows that the boost is already running.
 */
using UnityEngine;

public class MapBoostTarget : MenuBase
{
    private int m_stdId;

    private MapBoostList mList;
    public MapBoostList list
    {
        set { mList = value; }
    }

    public int stdId
    {
        get
        {
            return m_stdId;
        }
        set
        {
            m_stdId = value;
            // Setting stdId also attaches the stocked item data to the icon's EventListener.
            EventListener.Get(m_goIcon).mItemData = Singleton<UserStatus>.GetInstance().itemStock[m_stdId];
        }
    }

    public GameObject m_goUseIcon;
    public GameObject m_goIcon;

    public void OnClick()
    {
        if (mList == null)
        {
            Dorbetor.Log.e("List is not setting.");
        }

        // 使用中のかーどはタッチしない.
        if (m_goUseIcon.activeSelf)
        {
            return;
        }

        mList.selectedId = m_stdId;
        return;
    }
}
