/*
 * Fades the message label from transparent to opaque over one second. SetData restarts the fade,
 * and the owner's Update drives Step each frame.
 */
using UnityEngine;

public partial class ResultSubQuestReveal
{
  class MsgBoard
  {
    UILabel mLbl;
    CustomEase.EaseVal mStrEv;

    public MsgBoard(Transform tran)
    {
      mLbl = tran.BrutalFind("Msg").GetComponent<UILabel>();
      mStrEv = new CustomEase.EaseVal(0f);
    }

    public void Uninit()
    {
    }

    public void SetData(string str)
    {
      mLbl.text = Utility.ConvMesString(str);
      mLbl.alpha = 0f;
      mStrEv.FromTo(0f, 1f, 1f);
    }

    public void Step()
    {
      if (mStrEv.Step())
      {
        mLbl.alpha = mStrEv.Get();
      }
    }
  }
}
