using UnityEngine;

// 決定ボタン (押したら決定中になり、終わるまで押せない).
public class MenuBtnDecide : MenuBase
{
	public void SetDecide(bool _isDecide)
	{
		m_isDecide = _isDecide;
		// Disabling the collider blocks further presses until SetEnd or SetDecide(false).
		GetComponent<BoxCollider>().enabled = !_isDecide;
	}

	public void SetEnd()
	{
		m_isDecide = false;
		GetComponent<BoxCollider>().enabled = true;
	}
}
