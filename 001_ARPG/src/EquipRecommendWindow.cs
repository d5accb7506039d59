/*
 * Runs an equipment-recommendation popup with keyboard and gamepad navigation. OpenWindow
 * registers or resumes a navigation view over eight button colliders, caches the close button and
 * pushes an event whose select callback clicks it. CloseWindow removes that event, hides the
 * window and returns control to m_MenuEquipMain. SetRecommend passes the chosen id to
 * m_MenuEquipMain first, then closes.
 */
using UnityEngine;

public class EquipRecommendWindow : Base {
	public	MenuEquipMain	m_MenuEquipMain;

#region Callback for Keyboard & GamePad
	private	Transform	mCloseWinBtnTran	=	null;
#endregion

	// Use this for initialization
	void Start () {
	
	}

	// Callback for Keyboard & GamePad
	public	void	CloseWindowCode(){
		// mCloseWinBtnTran stays null until OpenWindow has run, because that is where the close
		// button is looked up.
		mCloseWinBtnTran.SendMessage("OnClick");
	}

	public void	CloseWindow()
	{
		KeyboardGamepad.DisableTillNextView();
		KeyboardGamepad.removeEventContainsCb(CloseWindowCode);

		gameObject.SetActive(false);
		m_MenuEquipMain.ViewStartByRecommen();
	}

	public void OpenWindow()
	{
		// Does nothing while the main menu's equipment change button is disabled.
		if(!m_MenuEquipMain.eqChangeBtnEnable)
			return;

		KeyboardGamepad.ViewIds eqrcViewId = KeyboardGamepad.ViewIds.MY_ROOM_EQ_RECOMMEND_START;

		//前回遷移先がequip装備一覧であった場合、そこから再開できるよう、
		//今回表示する推奨装備viewの動作を記録。
		if(!KeyboardGamepad.ViewExist(eqrcViewId)){
			KeyboardGamepad.StartAView(eqrcViewId,
			                           new Collider[] {
				transform.BrutalFind("NeutralBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("FireBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("StrBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("WaterBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("WindBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("DarkBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("HolytBtn", true).GetComponent<Collider>(),
				transform.BrutalFind("CloseBtn", true).GetComponent<Collider>()
			},
			true, false);
		}else{
			//前回からの再開
			KeyboardGamepad.RestartExistView(eqrcViewId);
		}

		gameObject.SetActive(true);
		mCloseWinBtnTran	=	transform.BrutalFind("CloseBtn", true);
		// CloseWindow later removes this entry by matching the same CloseWindowCode callback.
		KeyboardGamepad.push(new KeyboardGamepad.Event{mSelectBtnCb = CloseWindowCode});
	}

	public void	SetRecommend(int	id){
		m_MenuEquipMain.SetRecommendArms(id);
		CloseWindow();
	}
}
