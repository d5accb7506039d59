/*
 * Builds the list of shop buttons from a list of trade menus, laying them out four per row and
 * fitting the backing sprite around them. Set grows or shrinks the three parallel lists (buttons,
 * first labels, second labels) to match the menu count, then wires each button's click to report
 * its index. The index is passed through ShopBtnClicked to MenuHomeMain, so homeMain must be
 * assigned before any click.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class MenuHomeSubExchange : Base
{
    private enum ShopType
    {
        INDEX_SHOP,
        INDEX_RARE_CHANGE,
        INDEX_EVENT_CHANGE,
        INDEX_EVENT_REWARD,
        Max
    }

    private MenuHomeMain mHomeMain;
    public List<GameObject> m_goList;
    public List<UILabel> m_labelList1;
    public List<UILabel> m_labelList2;

    public MenuHomeMain homeMain
    {
        set
        {
            this.mHomeMain = value;
        }
    }

    public void Set(List<GameData.TradeMenu> _shopList)
    {
        // An empty list logs an error and leaves the existing buttons, labels and sprite size
        // unchanged.
        if (_shopList.Count == 0)
        {
            Dorbetor.Log.e("ShopSize == 0");
            return;
        }
        int count = _shopList.Count;
        int count2 = this.m_goList.Count;
        if (count2 < count)
        {
            // The first existing button is the template for clones and the origin of the grid, so
            // m_goList must hold at least one entry.
            GameObject gameObject = this.m_goList[0];
            float x = gameObject.transform.localPosition.x;
            float y = gameObject.transform.localPosition.y;
            for (int i = count2; i < count; i++)
            {
                // Buttons fill rows of four, 180 units apart horizontally and 110 units down per
                // row. For example, i=5 gives column 1, row 1, at (x+180, y-110).
                int num = i % 4;
                int num2 = i / 4;
                GameObject gameObject2 = UnityEngine.Object.Instantiate(gameObject) as GameObject;
                gameObject2.name = "BtnDup" + i;
                Transform transform = gameObject2.transform;
                transform.parent = base.transform;
                transform.localScale = Vector3.one;
                transform.localPosition = new Vector3(x + 180f * (float)num, y + -110f * (float)num2, 0f);
                this.m_goList.Add(gameObject2);
                // Labels are looked up on each clone and appended so all three lists stay
                // index-aligned with m_goList.
                this.m_labelList1.Add(transform.BrutalFind("Str1", true).GetComponent<UILabel>());
                this.m_labelList2.Add(transform.BrutalFind("Str2", true).GetComponent<UILabel>());
            }
        }
        else if (count < count2)
        {
            // Surplus buttons are removed from the end backward, so RemoveAt never shifts an entry
            // that is still to be visited.
            for (int i = count2 - 1; i >= count; i--)
            {
                UnityEngine.Object.Destroy(this.m_goList[i]);
                this.m_goList.RemoveAt(i);
                this.m_labelList1.RemoveAt(i);
                this.m_labelList2.RemoveAt(i);
            }
        }
        int num3 = 0;
        foreach (GameData.TradeMenu current in _shopList)
        {
            GameObject gameObject3 = this.m_goList[num3];
            gameObject3.SetActive(true);
            UIButton component = gameObject3.GetComponent<UIButton>();
            // Existing onClick handlers are cleared so reused buttons do not keep an earlier
            // handler. The EventListener then carries the position in the list as mObj.
            component.onClick.Clear();
            EventListener eventListener = EventListener.Get(gameObject3);
            eventListener.mOnClickObj = new VoidObjDelegate(this.ShopBtnClicked);
            eventListener.mObj = num3;
            component.defaultColor = Color.white;
            component.enabled = true;
            gameObject3.GetComponent<BoxCollider>().enabled = true;
            this.setText(num3, current.name);
            num3++;
        }
        int index = _shopList.Count - 1;
        // The bounds of the last button give the lowest point of the grid. The sprite height is
        // that depth plus 45, and the panel is raised by half its height.
        Bounds bounds = NGUIMath.CalculateRelativeWidgetBounds(base.transform, this.m_goList[index].transform, true);
        UISprite component2 = base.transform.GetComponent<UISprite>();
        component2.height = (int)(-(int)bounds.min.y) + 45;
        base.transform.localPosition = new Vector3(0f, (float)component2.height / 2f, 0f);
    }

    private void setText(int index, string text)
    {
        UILabel uILabel = this.m_labelList1[index];
        // Both labels receive the same converted string.
        string text2 = Utility.ConvMesString(text, true);
        this.m_labelList2[index].text = text2;
        uILabel.text = text2;
    }

    private void ShopBtnClicked(GameObject go, object obj)
    {
        // The clicked button's list position is cast to ShopType and back to int, so the value
        // sent is just the button index.
        MenuHomeSubExchange.ShopType shopType = (MenuHomeSubExchange.ShopType)((int)obj);
        this.mHomeMain.PressOpenShopBtn((int)shopType);
    }
}
