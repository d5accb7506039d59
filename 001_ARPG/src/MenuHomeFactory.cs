/*
 * Shows the level and production state of the factory keyed by m_type in
 * UserStatus.playerFactories. Update runs a step machine: NO moves to REQUEST, which hides every
 * indicator until RequestManager stops requesting; SHOW then calls Set, shows the level and keeps
 * refreshing. Entry actions run once per change, found by comparing m_step with m_stepHis.
 */
using UnityEngine;

public class MenuHomeFactory : Base
{
    enum STEP
    {
        NO,
        REQUEST,
        SHOW,

        MAX
    }
    readonly int UPDATE_SPAN = 1; // second

    public int m_type = 100;
    public GameObject m_completeObj;
    public GameObject m_remainObj;
    public UILabel m_remainLabel;
    public MenuHomeFactoryLv m_lv;

    /// <summary>
    /// The playerBasic.now() value at the last refresh in SHOW.
    /// </summary>
    long m_nextUpdateTime = 0;
    /// <summary>
    /// m_step is the wanted step and m_stepHis the one whose entry actions have already run.
    /// </summary>
    STEP m_step = STEP.NO;
    STEP m_stepHis = STEP.NO;

    void Awake()
    {
        m_completeObj.SetActive( false );
        m_remainObj.SetActive(false);
        m_lv.gameObject.SetActive(false);
    }

    void Update()
    {
        if (m_step != m_stepHis)
        {
            switch (m_step)
            {
                case STEP.NO:
                    break;

                case STEP.REQUEST:
                    m_completeObj.SetActive(false);
                    m_remainObj.SetActive(false);
                    m_lv.gameObject.SetActive(false);
                    break;

                case STEP.SHOW:
                    Set();
                    m_lv.gameObject.SetActive( true );
                    break;
            }
            m_stepHis = m_step;
        }

        switch (m_step)
        {
            case STEP.NO:
                m_step = STEP.REQUEST;
                break;

            case STEP.REQUEST:
                if (MonoSingleton<RequestManager>.GetInstance().GetIsRequesting() == false)
                {
                    m_step = STEP.SHOW;
                }
                break;

            case STEP.SHOW:
                {
                    // Refreshes whenever now() moves past the stored value, so at most once per
                    // distinct now() value.
                    if (m_nextUpdateTime < Singleton<UserStatus>.GetInstance().playerBasic.now())
                    {
                        m_nextUpdateTime = Singleton<UserStatus>.GetInstance().playerBasic.now();
                        Set();
                    }
                }
                break;
        }
    }

    void Set()
    {
        // Needs an entry for m_type in playerFactories.
        m_lv.SetLv(Singleton<UserStatus>.GetInstance().playerFactories[m_type].lv);

        // createNum above 0 means production is pending. GetRemainTime returns true once
        // createEndTime is reached, and otherwise gives the remaining time as text.
        if (Singleton<UserStatus>.GetInstance().playerFactories[m_type].createNum > 0)
        {
            string formatRemain;
            bool isComp = Utility.GetRemainTime(Singleton<UserStatus>.GetInstance().playerFactories[m_type].createEndTime, out formatRemain);

            if (isComp)
            {
                m_completeObj.SetActive(true);
                m_remainObj.SetActive(false);
            }
            else
            {
                m_completeObj.SetActive(false);
                m_remainObj.SetActive(true);
                // The label shows a fixed prefix followed by the formatted remaining time.
                m_remainLabel.text = "あと" + formatRemain;
            }
        }
        else
        {
            // With nothing in production, both indicators are hidden but the level stays visible.
            m_completeObj.SetActive( false );
            m_remainObj.SetActive(false);
        }
    }
}
