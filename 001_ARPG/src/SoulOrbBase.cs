/*
 * A component that spins its object about the vertical axis at 90 degrees per second. Once cancel
 * stores any reason, the spin stops, and no code shown here clears it. meeting also hides the
 * object.
 */
using UnityEngine;

/// <summary>
/// 紋章（ソウルオーブ）：装備した紋章のモデルをプレイヤーに付けて回す
/// </summary>
public class SoulOrbBase : MonoBehaviour
{
	/// <summary>紋章の動きを止める理由</summary>
	public enum CancelType
	{
		ToCpu,
		OnWarp,
		Meeting,
	}

	public int orb;
	public int level;
	public bool mine;
	CancelType? cancel_type;

	public void cancel(CancelType t)
	{
		cancel_type = t;
	}

	public void meeting()
	{
		cancel(CancelType.Meeting);
		gameObject.SetActive(false);
	}

	void Update()
	{
		if (cancel_type == null)
		{
			transform.Rotate(0, 90.0f * Time.deltaTime, 0);
		}
	}
}
