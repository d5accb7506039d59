/*
 * Wraps MapBoostList in a boost selection screen. It opens and closes the list, polls the list's
 * selectedId each frame, and turns a selection into a confirmation window whose OK callback sends
 * a use-boost request through RequestManager. SetEnd disables input colliders and schedules
 * EventSetActiveFalse 0.55 s later; that call re-enables the colliders, resets the state and
 * deactivates the object.
 */
using UnityEngine;

public class MapBoostSel : MonoBhvEx
{
    private bool mIsShown;

    // =============================================================
    // 初期化
    // =============================================================
    protected override void OnInit()
    {
        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        m_list = transform.BrutalFind("MapBoostList", true).GetSafeComponent<MapBoostList>();
        // The list is found by name and initialized once here.
        m_list.Init();
    }

    protected override void UnLateInit()
    {
    }

    // =============================================================
    // ビヘイビア
    // =============================================================
    public void SetBegin()
    {
        SecureInit();
        gameObject.SetActive(true);

        SetData();

        SetBeginAnim();
    }

    // =============================================================
    // アニメーション
    // =============================================================
    private void SetBeginAnim()
    {
        // Clears the decide flag so a new confirmation can be accepted.
        m_isDecide      = false;
        mIsShown        = true;

        m_list.SetBegin();
    }

    public void SetEnd()
    {
        KeyboardGamepad.EnablingColliders(false);
        SetEndAnim();
    }

    private void SetEndAnim()
    {
        mIsShown = false;
        m_list.SetEnd();
        // The 0.55 s delay leaves time for the list's 0.3 s slide-out before this object goes
        // inactive.
        Invoke("EventSetActiveFalse", 0.55f);
    }

    // =============================================================
    // 更新処理
    // =============================================================
    private void Update()
    {
        if (m_list == null)
        {
            return;
        }

        // Positive ids are clicks, and each one is consumed by resetting it to 0; the click is
        // dropped if a boost was already decided or the screen is closing.
        if (0 < m_list.selectedId)
        {
            if (m_isDecide || !mIsShown)
            {
                m_list.selectedId = 0;
                return;
            }
            m_boostStdId = m_list.selectedId;
            m_list.selectedId = 0;

            ItemData itemData = Singleton<UserStatus>.GetInstance().itemStock[m_boostStdId];
            string remain;
            bool hasBoost;
            MapBg.CalcBoostTime(Singleton<UserStatus>.GetInstance(), out hasBoost, out remain);

            // In the window body, [name] becomes the item name and [subfix] becomes an overwrite
            // note only when a boost is already running.
            MonoSingleton<CommonWindow>.GetInstance().Open("MapSelBoost", SetDecideBoost);
            string body = MonoSingleton<CommonWindow>.GetInstance().GetBodyStr();
            body = body.Replace("[name]",   itemData.name)
                       .Replace("[subfix]", hasBoost ? TextResSwapper.GetMsgOrg("MenuPopupBoostOverwrite") : string.Empty);
            MonoSingleton<CommonWindow>.GetInstance().SetBodyStr(body);
        }

        return;
    }


    // =============================================================
    // データセット
    // =============================================================
    private void SetData()
    {
        // Records the tutorial flag each time the screen opens.
        Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.SHOW_BOOST);
    }
    public bool isShown
    {
        get { return mIsShown; }
    }

    public void EventSetActiveFalse()
    {
        KeyboardGamepad.EnablingColliders(true);
        Dorbetor.Log.d(name + ": Set Active false.");
        m_boostStdId = 0;
        m_isDecide = false;
        gameObject.SetActive(false);
    }

    public void SetDecideBoost()
    {
        // Only the first confirmation per opening sends a request; m_isDecide is cleared again in
        // SetBeginAnim and EventSetActiveFalse.
        if ( m_isDecide )
            return;

        MonoSingleton<RequestManager>.GetInstance().RequestOrderUseBoostItem( m_boostStdId, true );
        m_isDecide          = true;

        Singleton<LocalSaveData>.GetInstance().SetSeqTutFlag(GameData.SEQ_TUTORIAL_FLAG.PLAY_BOOST);
    }

    private MapBoostList    m_list;

    private GameObject      m_goInfo;               //  アイテム情報.

    private int             m_boostStdId;           //  ブーストのstdId.
}
