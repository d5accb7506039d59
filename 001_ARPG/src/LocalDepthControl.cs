/*
 * Keeps NGUI widget depths in step with world z: Awake fills an empty list from child widgets,
 * then SetDepth sorts and numbers it, again each LateUpdate while IgnoreUpdate is true.
 */
using UnityEngine;

public class LocalDepthControl : MonoBehaviour {
	public int BottomDepth = 0;

	public UIWidget[] WidgetList;

	public bool IgnoreUpdate = true;

	void Awake()
	{
		//WidgetList には自分以下の子のみでまとめたい
		if (WidgetList.Length == 0)
		{
			WidgetList = gameObject.GetComponentsInChildren<UIWidget>();
		}

		SetDepth();
	}

	void LateUpdate()
	{
        if (IgnoreUpdate)
        {
    		SetDepth();
        }
	}

    public void SetDepth()
	{
		int _size = WidgetList.Length;

		// Bubble sort, largest z first: z values 1, 5, 3 become 5, 3, 1, so with BottomDepth 10
		// they get depths 10, 11, 12.
		for(int i = 0; i < _size - 1; i++)
		{
			for (int j = _size - 1; j > i; j--)
			{
				if (WidgetList[j].transform.position.z > WidgetList[j - 1].transform.position.z)
				{
					UIWidget _temp = WidgetList[j];
					WidgetList[j] = WidgetList[j - 1];
					WidgetList[j - 1] = _temp;
				}
			}
		}
		int _depth = BottomDepth;
		foreach (UIWidget _w in WidgetList)
		{
			_w.depth = _depth;
			_depth++;
		}
	}

	public void ResetBottom(int _bottom)
	{
		BottomDepth = _bottom;
		int _depth = BottomDepth;
		// Renumbers in the list's current order, without sorting again.
		foreach (UIWidget _w in WidgetList)
		{
			_w.depth = _depth;
			_depth++;
		}
	}
}
