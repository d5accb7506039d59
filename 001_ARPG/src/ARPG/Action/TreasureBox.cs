/*
 * Spawns a treasure-box effect and passes it a rank. Effect ids 117 to 120 map to ranks 0 to 3.
 * Ids 112 to 114 keep their own effect and get ranks 5 higher, so 113 gives 113-117+5 = 1. Any
 * other id falls back to effect 117 with rank 0.
 */
using UnityEngine;
namespace ARPG.Action
{
public class TreasureBox
{
	public TreasureBox()
	{
	}

	public delegate void Callback(GameObject obj);

	const int boxKN = 112;
	const int boxKR = 113;
	const int boxKS = 114;
	const int boxN = 117;
	const int boxR = 118;
	const int boxS = 119;
	const int boxSS = 120;
	const int num = 4;

	/// <summary>
	/// This stays a zero vector until setScale runs, and spawned boxes would then have zero scale.
	/// </summary>
	static Vector3 scale;
	public static void setScale(float s)
	{
		scale = new Vector3(s, s, s);
	}
	public static void Instantiate(long id, int e, Vector3 pos, Quaternion rot, int tgt=-1, Callback c=null)
	{
		long r = e-boxN;
		if(e<boxN || boxSS<e)
		{
			if(boxKN <= e && e <= boxKS)
			{
				r += 5;
			}
			else
			{
				e = boxN;
				r = 0;
			}
		}

		DataManager.@get().PlayEffect(e, null, pos, rot, delegate(GameObject o, GameObject p)
		{
			ActionMain.getInstance().setLightProbesAmount(o, true);
			o.transform.localScale = scale;
			// e番目と同じ順番
			o.GetComponent<Rigidbody>().constraints = RigidbodyConstraints.FreezeRotationZ | RigidbodyConstraints.FreezeRotationX;
			// The receiver gets the id, the computed rank and the target index in that order.
			o.SendMessage("setGacha", new long[]{id, r, tgt});
			if(c != null) c(o);
		}, true);
	}
}
}
