using UnityEngine;

public class Utility
{
	/// <summary>
	/// t 配下（孫以下も）から名前 name の子を探す
	/// </summary>
	public static Transform FindChild(Transform t, string name)
	{
		for (int i = 0; i < t.childCount; i++)
		{
			Transform c = t.GetChild(i);
			if (c.name == name)
			{
				return c;
			}
			Transform r = FindChild(c, name);
			if (r != null)
			{
				return r;
			}
		}
		return null;
	}
}
