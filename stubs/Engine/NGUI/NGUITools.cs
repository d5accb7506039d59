// Stand-in for NGUI's NGUITools and NGUIMath helpers the game calls.
using UnityEngine;

public static class NGUITools
{
	public static T FindInParents<T>(GameObject go) where T : Component
	{
		if (go == null) return null;
		for (Transform t = go.transform; t != null; t = t.parent)
		{
			T comp = t.GetComponent<T>();
			if (comp != null) return comp;
		}
		return null;
	}
}

public static class NGUIMath
{
	// Bounds of the widgets under content, in relativeTo's local space.
	public static Bounds CalculateRelativeWidgetBounds(Transform relativeTo, Transform content, bool considerInactive)
	{
		// A null content throws here, whereas NGUI returns zero-size bounds when content or
		// relativeTo is null.
		UIWidget[] widgets = content.GetComponentsInChildren<UIWidget>(considerInactive);
		if (widgets.Length == 0) return new Bounds(Vector3.zero, Vector3.zero);
		Vector3 min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
		Vector3 max = new Vector3(float.MinValue, float.MinValue, float.MinValue);
		foreach (UIWidget w in widgets)
		{
			Vector2 po = w.pivotOffset;
			float x0 = -po.x * w.width, y0 = -po.y * w.height;
			for (int i = 0; i < 4; i++)
			{
				Vector3 c = new Vector3(x0 + (i & 1) * w.width, y0 + (i >> 1) * w.height, 0f);
				c = relativeTo.InverseTransformPoint(w.transform.TransformPoint(c));
				min = Vector3.Min(min, c);
				max = Vector3.Max(max, c);
			}
		}
		Bounds b = new Bounds(min, Vector3.zero);
		b.Encapsulate(max);
		return b;
	}
}
