/*
 * Receives the equipped weapon base ID and the attack and walk speeds, all starting at zero. A
 * reply the helper does not fill leaves weapon_base_id 0 and both speeds 0.0.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class DeckEquipedResponse : ServerWebResponse
{
	public int weapon_base_id = 0                  ;	// 武器ベースID
	public float atk_speed = 0.0f                  ;	// 攻撃速度
	public float move_speed = 0.0f                 ;	// 歩行速度

	public DeckEquipedResponse()
	{
		weapon_base_id = 0;
		atk_speed = 0.0f;
		move_speed = 0.0f;

		__type = "DeckEquiped";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		IEnumerator e = ServerResponseParseHelper.ParseClass_DeckEquipedResponse(dictionary, this);
		while(true)
		{
			try
			{
				if (e.MoveNext() == false)
				{ break; }
			}
			catch(Exception exception)
			{
				Exception error = exception;
				SetException (error);
				break;
			}
			yield return e;
		}
	}
}
