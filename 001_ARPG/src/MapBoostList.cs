/*
 * Builds and animates the list of boost items the player holds. SetBegin rebuilds one prefab card
 * per BOOST item in the stock, stacks the cards downward, and slides the whole list from y 600 to
 * its shown y. Each card's MapBoostTarget writes a clicked stdId into selectedId, which
 * MapBoostSel polls and resets. Cards whose item is the running boost are drawn in orange with a
 * use icon, and Update turns them back to the green idle look when the boost timer expires. SetEnd
 * slides the list back to y 600, and the object is deactivated once it arrives.
 */
using UnityEngine;
using System.Collections.Generic;

public class MapBoostList : MonoBhvEx
{
    // *面倒なので、ブーストのList用に作り直す.

    // =============================================================
    // クラス定義
    // =============================================================
    private class Frame
    {
        public GameObject   go;
        public UISprite     spr;
        public UIButton     button;
        public GameObject   goUseIcon;
        public GameObject   goNum;
        public UISprite     titleSpr;
        public UITexture    icon;
        public TextureAssetCallBack cb;
        public ItemData     data;
        
        /// <summary>
        /// True while this card's item is the running boost; SetItemFrame uses it to pick the
        /// colours.
        /// </summary>
        public bool         isUse  = false;
    }

    // =============================================================
    // 表示位置
    // =============================================================
    /// <summary> アイテムの表示開始位置 </summary>
    private float TARGET_POS_OFS = -80.0f;
    /// <summary> アイテムの表示間隔 </summary>
    private float TARGET_POS_SPAN = -140.0f;

    // =============================================================
    // メンバ変数
    // =============================================================
    public GameObject m_prefab;

    private Transform       m_trListRoot;
    private List<Frame>     m_frames;

    /// <summary>
    /// Holds -1 after SetBegin, 0 after hiding, and a stdId after a card click; MapBoostSel treats
    /// only positive values as a selection.
    /// </summary>
    private int             m_selectedId = -1;
    public int selectedId
    {
        get { return m_selectedId; }
        set { m_selectedId = value; }
    }

    /// <summary>
    /// No code assigns this, so the list shows at y 0.
    /// </summary>
    private readonly float mShownY;
    private readonly float mHiddenY = 600.0f;
    private CustomEase.EaseVal mYEv;

    // =============================================================
    // 初期化
    // =============================================================
    protected override void OnInit()
    {
        // Starts inactive; SetBegin activates it.
        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        if (m_prefab == null)
        {
            Dorbetor.Log.e("Item prefab is not setting.");
        }

        m_trListRoot = transform.SafeFind("List");
        m_frames = new List<Frame>();

        // prefabの中を探しに行ってるのでポケットから削除しておく.
        if (m_trListRoot.Find("MapBoostTarget") != null)
        {
            // Removes the template child named exactly MapBoostTarget; generated cards carry an
            // index suffix, so they never match this name.
            Object.Destroy(m_trListRoot.Find("MapBoostTarget").gameObject);
        }

        // Ease and position both start at the hidden y, so the first SetBegin slides the list in
        // from 600.
        mYEv = new CustomEase.EaseVal(mHiddenY);
        Vector3 v = transform.localPosition;
        v.y = mHiddenY;
        transform.localPosition = v;
    }


    protected override void UnLateInit()
    {
        // Destroys every card GameObject before clearing the list.
        for (int i = 0; i < m_frames.Count; ++i)
        {
            Object.Destroy(m_frames[i].go);
        }
        m_frames.Clear();
    }

    // =============================================================
    // 更新
    // =============================================================
    private void Update()
    {
        // ブーストの期限が切れた際に、ブーストのvfxを切る.
        if (mYEv.Step())
        {
            Vector3 v = transform.localPosition;
            v.y = mYEv.Get();
            transform.localPosition = v;
            // Deactivates only when the target is hidden and the value has arrived, so the end of
            // a slide-in never triggers it.
            if (mYEv.GetTo() == mHiddenY && v.y == mHiddenY)
            {
                EventSetActiveFalse();
            }
        }

        for (int i = 0; i < m_frames.Count; ++i)
        {
            // Only in-use cards are checked; when GetRemainTime returns true the boost is treated
            // as expired, and the mark is cleared and the card recoloured idle.
            if (!m_frames[i].isUse)
            {
                continue;
            }

            long boostTime = Singleton<UserStatus>.GetInstance().playerState.boostTime;
            string strRemain;
            bool isRemain = Utility.GetRemainTime(boostTime, out strRemain);

            if (isRemain)
            {
                m_frames[i].isUse = false;
                SetItemFrame(i);
            }
        }
    }

    // =============================================================
    // データセット
    // =============================================================
    private void SetData()
    {
        // 一度クリア.
        for (int i = 0; i < m_frames.Count; ++i)
        {
            // Old cards are destroyed first, so card indexes and y positions restart from 0.
            Object.Destroy(m_frames[i].go);
        }
        m_frames.Clear();

        // ブーストのみ取得.
        List<ItemData>	items = Singleton<UserStatus>.GetInstance().CategorisedItemStock(ItemData.TYPE.BOOST, ItemData.TYPE.BOOST);
        for( int i = 0; i < items.Count; ++i) {
            AddItem(items[i]);
        }

        return;
    }

    /// <summary>
    /// アイテムの追加.
    /// </summary>
    private void AddItem(ItemData _item)
    {
        if (m_prefab == null) {
            Dorbetor.Log.e("Card Prefab is not assigned.");
        }

        long boostTime = Singleton<UserStatus>.GetInstance().playerState.boostTime;
        string strRemain;
        bool isRemain = Utility.GetRemainTime(boostTime, out strRemain);

        // boost使用中のboostアイテムは、有効区域.
        bool isActive = false;
        // A card is marked in use when its item name exactly equals the running boost's title and
        // the timer has not expired.
        if (_item.name.CompareTo(Singleton<UserStatus>.GetInstance().playerState.boostTitle) == 0 &&
            !isRemain)
        {
            isActive = true;
        }

        // Instantiate.
        Frame frame = new Frame();

        // 値のセット.
        GameObject cardGo = GameObject.Instantiate(m_prefab) as GameObject;
        cardGo.transform.parent = m_trListRoot;
        cardGo.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        // Cards stack downward by index: the third card (count 2) lands at -80 + 2 × -140 = -360.
        float posy = TARGET_POS_OFS + TARGET_POS_SPAN * m_frames.Count;

        cardGo.transform.localPosition = new Vector3(0.0f, posy, 0.0f);

        frame.go = cardGo;
        cardGo.name = "MapBoostTarget" + m_frames.Count.ToString();

        // MapBoostTarget. 
        MapBoostTarget mapBoostTarget = cardGo.transform.GetSafeComponent<MapBoostTarget>();
        mapBoostTarget.stdId = _item.stdId;
        // The card reports clicks back through this list's selectedId.
        mapBoostTarget.list = this;

        // 個別の描画指定.
        // frame.bg 変色用のalpha対応.
        frame.spr = cardGo.transform.GetSafeComponent<UISprite>();
        frame.button = cardGo.transform.GetSafeComponent<UIButton>();
        frame.goUseIcon = cardGo.transform.SafeFind("UseIcon").gameObject;

        // Badgeのような起動中インジケータ.
        frame.titleSpr = cardGo.transform.SafeFind("TitleFrame").GetSafeComponent<UISprite>();

        UILabel strTitle = cardGo.transform.SafeFind("TitleFrame").SafeFind("Title").GetSafeComponent<UILabel>();
        strTitle.text = _item.name;

        frame.goNum = cardGo.transform.SafeFind("TitleFrame").SafeFind("Num").gameObject;
        // The count label is prefixed with ×, so 3 becomes ×3.
        strTitle = frame.goNum.transform.GetSafeComponent<UILabel>();
        strTitle.text = "×" + _item.num;

        // 説明文
        strTitle = cardGo.transform.SafeFind("InfoFrame/Info").GetSafeComponent<UILabel>();
        // [br] markers in the flavour text become line breaks.
        strTitle.text = _item.flavorText.Replace("[br]", "\n");

        // かーどの画像のセット.
        frame.icon = cardGo.transform.SafeFind("Icon").GetSafeComponent<UITexture>();
        frame.cb = new TextureAssetCallBack(ref frame.icon, _item.fileIconS, string.Empty, null, false, TextureAssetCallBack.KiraEffect.None);

        frame.isUse = isActive;

        frame.data = _item;

        m_frames.Add(frame);
        // Colours are applied right after adding, using the index just appended.
        SetItemFrame(m_frames.Count - 1);

        return;
    }

    private void SetItemFrame(int _num)
    {
        Frame frame = m_frames[_num]; 
        UIButton button = frame.button;
        // 使用中は
        if (frame.isUse)
        {
            // In use: orange body and hover (the chained assignment gives defaultColor and hover
            // the same colour), a darker orange when pressed, and the use icon shown.
            frame.spr.color             = new Color32(255, 175, 60, 255);
            button.defaultColor = 
            button.hover                = new Color32(255, 175, 60, 255);
            button.pressed              = new Color32(175,  95, 0, 255);
            button.UpdateColor(true);

            frame.titleSpr.color       = new Color32(250, 125, 55, 255);

            frame.goUseIcon.SetActive(true);
            frame.goNum.SetActive(true);
        }
        else
        {
            // Idle: green body and hover, a darker green when pressed, and the use icon hidden;
            // the count label stays visible in both states.
            frame.spr.color             = new Color32(115, 230, 100, 255);
            button.defaultColor =
            button.hover                = new Color32(115, 230, 100, 255);
            button.pressed              = new Color32( 35, 150,  20, 255);
            button.UpdateColor(true);

            frame.titleSpr.color        = new Color32( 50, 150,   0, 255);

            frame.goUseIcon.SetActive(false);
            frame.goNum.SetActive(true);
        }

        return;
    }

    // =============================================================
    // ビヘイビア
    // =============================================================
    public void SetBegin()
    {
        // Without an item stock nothing opens.
        if (Singleton<UserStatus>.GetInstance().itemStock == null)
        {
            return;
        }
        SecureInit();
        gameObject.SetActive(true);
        // Selection resets to -1 before the cards are rebuilt.
        m_selectedId = -1;
        SetData();
        SetBeginAnim();
    }

    // =============================================================
    // アニメーション
    // =============================================================
    private void SetBeginAnim()
    {
        mYEv.To(mShownY, 0.3f);
    }
    private void SetEndAnim()
    {
        mYEv.To(mHiddenY, 0.3f);
    }

    public void SetEnd()
    {
        // Returns early when inactive or already sliding out.
        if (!gameObject.activeSelf || mYEv.GetTo() == mHiddenY)
            return;

        SetEndAnim();
    }

    private void EventSetActiveFalse()
    {
        Dorbetor.Log.i(name + ": Set Active false.");
        // Resets the selection to 0, which MapBoostSel does not treat as a click.
        m_selectedId = 0;
        gameObject.SetActive(false);
    }
}
