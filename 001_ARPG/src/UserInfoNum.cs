/*
 * Shows an integer as one digit sprite per array slot, most significant digit first. Each frame,
 * the sprites are shown only while the summed vertical position of trRoot and trObj is inside a
 * fixed band.
 */
using UnityEngine;
using Dorbetor;

/// <summary>
/// ユーザー情報セレクトMain処理
/// </summary>
public class UserInfoNum : Base
{
	public UISprite[] m_uiSprite;
	public Transform trRoot;
	public Transform trObj;

	// Use this for initialization
	void Start () 
	{
	}
	
	// Update is called once per frame
	void Update () 
	{
		if( null != trRoot ){
			float posY = trRoot.transform.localPosition.y + trObj.transform.localPosition.y;
			// Both bounds are exclusive, so a position of exactly 136.0 hides the digits.
			if( posY > -180.0f && posY < 136.0f ){
				enableSprite();
			}
			else{
				disableSprite();
			}
		}
	}

	public void setInfoNum( int num )
	{
		// div starts at 10 to the power (sprite count minus one). With three sprites and 47, the
		// digits are 0, 4, 7, and digits beyond the sprite count are dropped by the modulo.
		int div  = 1;
		for (int i = 0; i < m_uiSprite.Length-1; i++)
		{
			div *= 10;
		}
		for (int i = 0; i < m_uiSprite.Length; i++)
		{
			int iNum = ( num / div ) % 10;
			m_uiSprite[i].spriteName = "BgHeadingNum" + iNum;
			div /= 10;
			if( div == 0 )
				break;
		}
	}

	public void enableSprite()
	{
		for (int i = 0; i < m_uiSprite.Length; i++)
		{
			m_uiSprite[i].enabled = true;
		}
	}
	public void disableSprite()
	{
		for (int i = 0; i < m_uiSprite.Length; i++)
		{
			m_uiSprite[i].enabled = false;
		}
	}
}
