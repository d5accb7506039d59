/*
 * Shows a popup for each pending link entry in the dungeon result, one at a time, with two spirit
 * icons and names plus a fading message. Show takes the first entry from the shared result list,
 * fills the panel, removes that entry, scales the frame in and registers a keyboard/gamepad select
 * callback. Clicking OK scales the frame out, and TweenEndedCb then shows the next entry or hides
 * the panel once the list is empty.
 */
using UnityEngine;

public partial class ResultSubQuestReveal : MonoBhvEx
{
  static SoundManager sm = null;

  Texture mBlankIcon;
  SoulWrapper mSoul1;
  SoulWrapper mSoul2;
  MsgBoard mMsgBoard;
  ResultStatusMain.AnimScale mAnimScale;
  Transform mOkBtnTran;

  class SoulWrapper
  {
    UITexture mTex;
    UILabel mLbl;

    public SoulWrapper(Transform tran)
    {
      mTex = tran.BrutalFind("Img").GetComponent<UITexture>();
      mLbl = tran.BrutalFind("Name").GetComponent<UILabel>();
    }

    public void SetData(int stdId, string imgName, string soulName, Texture blankIcon)
    {
      // The blank texture stays visible until the named image is loaded into mTex.
      mTex.mainTexture = blankIcon;
      new TextureAssetCallBack(ref mTex, imgName);
      EventListener.Get(mTex.gameObject).mStdId = stdId;
      mLbl.text = Utility.ConvMesString(soulName);
    }
  }

  public void Show(RequestManager.RequestCb animEndCb = null)
  {
    SecureInit();

    DungeonData.Result data = Singleton<UserStatus>.GetInstance().dungeonResult;

    // A null or empty list skips the popup and hides the panel straight away.
    if (data.xlink == null || data.xlink.Count == 0)
    {
      EndScene();
      return;
    }

    DungeonData.Xlink x = data.xlink[0];
    mSoul1.SetData(x.spiritStdId1, x.spiritIcon1, x.spiritName1, mBlankIcon);
    mSoul2.SetData(x.spiritStdId2, x.spiritIcon2, x.spiritName2, mBlankIcon);
    mMsgBoard.SetData(x.info);
    // Removing the shown entry lets the next Show and TweenEndedCb see only the entries that are
    // left.
    data.xlink.RemoveAt(0);

    gameObject.SetActive(true);
    mAnimScale.ScaleTo(1f, 0.2f, animEndCb);
    KeyboardGamepad.push(new KeyboardGamepad.Event
    {
      mSelectBtnCb = OkBtnCode
    });
  }

  protected override void OnInit()
  {
    // Keeps the panel hidden until Show activates it.
    gameObject.SetActive(false);
  }

  protected override void LateInit()
  {
    sm = SoundManager.GetInstance();

    Transform t = transform.BrutalFind("RewardFrame");

    mOkBtnTran = t.BrutalFind("OkBtn");
    mAnimScale = new ResultStatusMain.AnimScale(t, true, true, 0);

    Transform wrapper = t.BrutalFind("ContentWrapper");
    mSoul1 = new SoulWrapper(wrapper.BrutalFind("Soul1"));
    mSoul2 = new SoulWrapper(wrapper.BrutalFind("Soul2"));
    mMsgBoard = new MsgBoard(wrapper.BrutalFind("MessageBoard"));

    EventListener.Get(mOkBtnTran.gameObject).mOnClick = OkBtnClicked;
    mBlankIcon = (Texture) Resources.Load("Menu/card_blank_s", typeof(Texture));
  }

  protected override void UnLateInit()
  {
    sm.SimpleOneTimeCleanUp();
    sm = null;
  }

  void OkBtnCode()
  {
    mOkBtnTran.SendMessage("OnClick");
  }

  void OkBtnClicked(GameObject go)
  {
    mAnimScale.ScaleTo(0f, 0.2f, TweenEndedCb);
    // Unregisters the callback pushed in Show, so each shown entry keeps one select binding.
    KeyboardGamepad.removeEventContainsCb(OkBtnCode);
  }

  public void TweenEndedCb()
  {
    DungeonData.Result data = Singleton<UserStatus>.GetInstance().dungeonResult;
    if (data.xlink.Count == 0)
    {
      EndScene();
    }
    else
    {
      Show(TweenEndedShowNextCb);
    }
  }

  public void TweenEndedShowNextCb()
  {
    gameObject.SetActive(true);
  }

  void Update()
  {
    // The message fade advances only on frames where Step returns false.
    if (!mAnimScale.Step())
    {
      mMsgBoard.Step();
    }
  }

  public void EndScene()
  {
    mMsgBoard.Uninit();
    mBlankIcon = null;
    gameObject.SetActive(false);
  }

  public bool isEnded
  {
    get { return true; }
  }
}
