/*
 * Turns a ring of panels about X toward the slot NowValue, with slots 360/Panel.Length degrees
 * apart. LateUpdate keeps every panel's world rotation upright. SetValue, IncValue and DecValue
 * wrap the index into range.
 */
using UnityEngine;

public class EquipRingBtn : MonoBehaviour {
	public Transform[]	Panel;
	public	float	Radius;
	public	int		NowValue;

	private float	PanelRotX;
	private	float	PanelRotSpace;

	// Use this for initialization
	void Start () {
		if(Panel.Length > 0)
		{
			PanelRotSpace = 360.0f / Panel.Length;
		}
	}
	
	void FixedUpdate () {
		float	nRotX = PanelRotSpace * NowValue;
		float	len = Mathf.Abs(nRotX - PanelRotX);
		// Caps each step at 1080 degrees per second: at deltaTime 0.02 that is 21.6 degrees, while
		// with 4 panels NowValue 1 targets 90.
		float	sp = 360 * 3 * Time.deltaTime;
		
		if(len > sp)
		{
			len = sp;
		}
		
		transform.Rotate(-len, 0.0f, 0.0f);
		PanelRotX -= len;
		
		if(PanelRotX > 360.0f)
		{
			PanelRotX -= 360.0f;
		}
		
		if(PanelRotX < 0.0f)
		{
			PanelRotX += 360.0f;
		}
	}

	void	Update () {
		
	}

	void	LateUpdate()
	{
		foreach(Transform trans in Panel)
		{
			trans.rotation = Quaternion.identity;
		}
	}

	public	void	SetValue(int _val)
	{
		NowValue = _val;

		if(NowValue >= Panel.Length)
		{
			NowValue = 0;
		}else
		if(NowValue < 0)
		{
			NowValue = Panel.Length -1;
		}
	}
	
	public	void	IncValue()
	{
		NowValue++;
		
		if(NowValue >= Panel.Length)
		{
			NowValue = 0;
		}
	}
	
	public	void	DecValue()
	{
		NowValue--;
		
		if(NowValue < 0)
		{
			NowValue = Panel.Length -1;
		}
	}
}
