/*
 * Drives the screen where a base card is turned into an artifact from a recipe of materials and
 * money. Update runs a step machine: BEGIN opens a tutorial, MAIN fills the card frame, material
 * list and character on its first frame, and REQUEST waits on the server order. SetBegin must run
 * before any step starts and resets the step history so BEGIN counts as new. SetDecide checks the
 * card and the player, then opens a confirm window whose callbacks either send the order or undo
 * the input lock. A shared alpha ease drives the fade in and out and decides when the object is
 * hidden.
 */
using UnityEngine;

using System.Collections.Generic;

using CustomEase;

using Dorbetor;
using static GameData;

//合成画面
public class MenuArtifactSel : MonoBhvEx
{
    MenuController mMenuController;
    /// <summary>
    /// Stored on the card frame rather than here, so the frame and this screen always see the same
    /// card.
    /// </summary>
    public CardData baseCard
    {
        get { return mBaseFrame.baseCard; }
        set { mBaseFrame.baseCard = value; }
    }

    MenuCardInfoFrameS mBaseFrame;
    MenuMatListFrameS mMatFrame;
    MenuFactoryChara m_chara;
    MenuBtnDecide m_btnDecide;
    /// <summary>
    /// Fade value stepped each frame in Update; reaching 1 or 0 completes the activate or
    /// deactivate transition.
    /// </summary>
    CustomEase.EaseVal mAlpaEv;
    public MenuCommonTutorial m_tutorial;
    /// <summary>
    /// Set once an order is sent, so the next BEGIN opens the completion tutorial instead of the
    /// main one.
    /// </summary>
    bool m_isComplete = false;

    enum STEP
    {
        NO,
        BEGIN,
        MAIN,
        REQUEST,
        END,
        MAX
    }
    /// <summary>
    /// Current step; m_stepHis holds the step seen on the previous frame so Update can detect the
    /// first frame of a step.
    /// </summary>
    STEP m_step = STEP.NO;
    STEP m_stepHis = STEP.NO;
    MenuTrainSel.BlackSmith2HomeBtn mBlackSmith2HomeBtn = null;

    public enum SelType
    {
        None,
        Base,
        ProceedEvo,
    }
    public SelType mSelType = SelType.None;

    public MenuController menuController
    {
        set { mMenuController = value; }
    }

    protected override void OnInit()
    {
        mBaseFrame = transform.SafeFind("MenuCardInfoS").GetSafeComponent<MenuCardInfoFrameS>();
        mBaseFrame.Init();

        mBaseFrame.m_mode = MenuCardInfoFrameS.MODE.ARTIFACT_SEL;

        // Starts hidden; SetBegin shows it.
        gameObject.SetActive(false);
    }

    protected override void LateInit()
    {
        mMatFrame = transform.Find("MenuMatListFrameS").GetSafeComponent<MenuMatListFrameS>();
        mMatFrame.gameObject.SetActive(false);
        mMatFrame.useAddIcon = false;
        mMatFrame.checkWzInventory = true;
        mMatFrame.cardItemMixed = true;
        mMatFrame.matItemSelectable = false;
        mMatFrame.isBelong2Temple = true;

        m_chara = transform.SafeFind("MenuFactoryChara").GetSafeComponent<MenuFactoryChara>();
        m_chara.Init();

        m_btnDecide = transform.Find("MenuBtnDecide").GetSafeComponent<MenuBtnDecide>();

        // The home button calls back into the menu controller, so mMenuController must be set
        // before LateInit runs.
        mBlackSmith2HomeBtn = new MenuTrainSel.BlackSmith2HomeBtn(
                                transform.BrutalFind("HomeBtn"),
                                mMenuController.BlackSmith2Home);

        mAlpaEv = new CustomEase.EaseVal();
    }

    protected override void UnLateInit()
    {
        mBaseFrame = null;
        mMenuController = null;
        m_chara.Uninit();
    }

    void Update()
    {
        bool isNewStep = false;
        if( m_step != m_stepHis ) {
            m_stepHis = m_step;
            isNewStep = true;
        }

        switch( m_step ) {
        case STEP.BEGIN:
            if (!m_isComplete) {
                m_tutorial.Open(SEQ_TUTORIAL_TYPE.EVO_MAIN);
            } else {
                m_tutorial.Open(SEQ_TUTORIAL_TYPE.EVO_COMP);
            }
            m_step = STEP.MAIN;
            break;

        case STEP.MAIN:
        {
            // Setup runs once per entry into MAIN, not every frame.
            if( isNewStep ) {
                SetData();
                CardData baseCard = mBaseFrame.baseCard;
                RecipeData recipe = baseCard.artifactRecipe;
                int num = recipe == null ? 0 : recipe.matIds.Count;
                // The decide button is shown only when the recipe lists at least one material and
                // the card is not already an artifact.
                m_btnDecide.gameObject.SetActive( num != 0 && !baseCard.isArtifact );

                SetBeginAnim();
            }

            // A decision on the base frame is consumed here: the flag is cleared, the material
            // list emptied and the base card reselected.
            if( mBaseFrame.IsDecide ) {
                mBaseFrame.IsDecide = false;
                mMatFrame.matCards.Clear();
                m_isDecide = true;
                CardFrameClicked( null );
            }
            break;
        }

        case STEP.END:
            break;

        case STEP.REQUEST:
        {
            // Polled each frame until the order request finishes.
            if( !MonoSingleton<RequestManager>.GetInstance().GetIsOrderRequesting() ) {
                m_isDecide = true;
            }
            break;
        }

        default:
            break;
        }

        mBlackSmith2HomeBtn.Step();


        if( mAlpaEv.Step() ) {
            float valAlpha = mAlpaEv.Get();

            // Exact comparisons rely on the ease ending on its target value.
            if( valAlpha == 1f
                && mMachineState == MachineState.Activating ) {
                mMachineState = MachineState.Activated;

            } else if( valAlpha == 0f
                && mMachineState == MachineState.Deactivating ) {
                mMachineState = MachineState.Deactivated;

                // Hiding happens only after the fade out reaches 0, so the end animations can play
                // first.
                EventSetActiveFalse();
            }
        }
    }

    public void SetBegin()
    {
        if( Singleton<UserStatus>.GetInstance().gameTrain == null ) {
            // Only logged; setup continues even without the data.
            Log.e( "Train data is not received." );
        }
        SecureInit();

        mMachineState = MachineState.Activating;
        mBlackSmith2HomeBtn.Show();
        gameObject.SetActive( true );
        m_step = STEP.BEGIN;
        // Forces Update to treat BEGIN as new even if the previous session also ended there.
        m_stepHis = STEP.NO;

        LocalSaveData.GetInstance().SetSeqTutFlag( SEQ_TUTORIAL_FLAG.SHOW_EVO );

#region KeyboardGamepad
        var ViewId = KeyboardGamepad.ViewIds.BLACKSMITH_EVO_START;
        // The gamepad view is built once with these colliders and later sessions restart it.
        if( !KeyboardGamepad.ViewExist( ViewId ) ) {
            var tPartsTr = transform.BrutalFind( "MenuMatListFrameS/MatList" );
            var baseFrameTr = mBaseFrame.transform;
            KeyboardGamepad.StartAView ( ViewId,
                new Collider[] {
                mBlackSmith2HomeBtn.mGo.GetComponent<Collider>()
                , baseFrameTr.GetComponent<Collider>()
                , baseFrameTr.BrutalFind("CardIcon").GetComponent<Collider>()
                , m_btnDecide.gameObject.GetComponent<Collider>()
                , GameObject.Find("MenuPanel").BrutalFind("MenuBg/BtnReturnFrame/ReturnBtn").GetComponent<Collider>() }
                , true, false );
        } else {
            KeyboardGamepad.RestartExistView( ViewId );
        }
#endregion
    }

    void SetBeginAnim()
    {
        mAlpaEv.To( 1f, 0.3f );
    }

    public void SetEnd()
    {
        // Ignored before MAIN, when already ending, or while the character is not ready, so a
        // second call cannot restart the fade out.
        if( m_step < STEP.MAIN
            || m_step == STEP.END || !m_chara.isReady() )
            return;

        mMachineState = MachineState.Deactivating;
        m_step = STEP.END;
        mBlackSmith2HomeBtn.Hide();

        SetEndAnim();
    }

    void SetEndAnim()
    {
        KeyboardGamepad.DisableTillNextView();
        mBaseFrame.SetEnd();
        mMatFrame.SetEnd();
        m_btnDecide.SetEnd();
        m_chara.SetEnd();

        mAlpaEv.To( 0f, 0.3f );
    }

    void SetData()
    {
        CardData baseCard = mBaseFrame.baseCard;
        ASSERT( baseCard != null, "Card data is not setting." );

        RecipeData recipe = baseCard.artifactRecipe;

        // An artifact gets an empty material list and, below, a price of 0.
        if (baseCard.isArtifact) {
            mMatFrame.matCards = new List<CardData>();
        } else {
            List<CardData> cards = new List<CardData>();

            if (recipe != null) {
                // Each material id is repeated by its count; ids [A, B] with counts [2, 1] give
                // placeholder cards A, A, B that carry only stdId.
                for( int i = 0, im = recipe.matIds.Count; i < im; i++ ) {
                    for( int j = 0; j < recipe.matNums[i]; j++ ) {
                        CardData matItem = new CardData();
                        matItem.stdId = recipe.matIds[i];
                        cards.Add( matItem );
                    }
                }
            }

            mMatFrame.matCards = cards;
        }

        // Stays 0 here; passed to both frames.
        int nextLv = 0;

        mBaseFrame.SetBegin( nextLv, 0 );

        int price = recipe == null ? 0 : recipe.price;
        var isArtifact = baseCard.isArtifact;
        if (isArtifact) { price = 0; }
        mMatFrame.SetBegin( price, nextLv, isArtifact, true );

        m_chara.SetBegin( NAVI_CHARA_TYPE.ARTIFACT );

        mBaseFrame.IndicatesUpdateRequires();
    }

    void CardFrameClicked( GameObject go )
    {
        if( m_step != STEP.MAIN ) {
            return;
        }

        mSelType = SelType.Base;
        mBaseFrame.SetExp( 0 );
    }

    public void SetDecide()
    {
        // Returns while a decision is already pending, so the confirm window cannot open twice.
        if( m_btnDecide.IsDecide ) {
            return;
        }
        mSelType = SelType.ProceedEvo;

        Log.d( "Press Decide." );

        CommonWindow win = MonoSingleton<CommonWindow>.GetInstance();

        var baseCard = mBaseFrame.baseCard;

        RecipeData recipe = baseCard.artifactRecipe;
        int requirePrice = recipe == null ? 0 : recipe.price;

        // Checks run in this order and only the first failing one shows its error window.
        if( !baseCard.isArtifactQualified ) {
            win.Open( "ArtifactUnqualified", null, null );
            SoundManager.GetInstance().PlayOneShot( "Sound/SeSystem/sys_touch_no01" );
        }
        else if( mMatFrame.isShortMat ) {
            win.Open( "CmnErrShortMat", null, null );
            SoundManager.GetInstance().PlayOneShot( "Sound/SeSystem/sys_touch_no01" );
        } else if( Singleton<UserStatus>.GetInstance().playerState.money < requirePrice ) {
            win.Open( "CmnErrShortMoney", null, null );
            SoundManager.GetInstance().PlayOneShot( "Sound/SeSystem/sys_touch_no01" );
        } else if(baseCard.isArtifact) {
            win.Open( "ArtifactIsArtifact", null, null );
            SoundManager.GetInstance().PlayOneShot( "Sound/SeSystem/sys_touch_no01" );
        } else {
            // Return and gamepad input stay locked until cancelCallback or the order flow releases
            // them.
            ArpgExtensions.disableSetReturn = true;
            KeyboardGamepad.EnablingColliders(false,float.MaxValue);
            m_btnDecide.SetDecide( true );
            win.Open( "ArtifactProceed", SelExecCallBack, cancelCallback );
            SoundManager.GetInstance().PlayOneShot( "Sound/SeSystem/sys_touch_yes01" );
        }
    }

    void EventSetActiveFalse()
    {
        Log.d( name + ": Set Active false." );

        m_isDecide = false;
        m_btnDecide.gameObject.SetActive( false );
        gameObject.SetActive( false );
    }

    void SelExecCallBack()
    {
        // Skips the order when a decision was already recorded, so the same order is not sent
        // again.
        if( m_isDecide ) {
            return;
        } else {
            KeyboardGamepad.DisableTillNextView();
        }

        MonoSingleton<RequestManager>.GetInstance().RequestOrderArtifact( mBaseFrame.baseCard );
        m_step = STEP.REQUEST;

        m_isComplete = true;
    }

    void cancelCallback()
    {
        // Undoes the three locks set in SetDecide before the confirm window opened.
        ArpgExtensions.disableSetReturn = false;
        KeyboardGamepad.EnablingColliders(true,float.MaxValue);
        m_btnDecide.SetDecide( false );
    }
}
