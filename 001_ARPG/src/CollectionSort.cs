/*
 * Sorts a list or array in place by a field or property path read through reflection, ascending
 * unless DESC is given. Ties are broken by original index, which makes the result stable even
 * though List.Sort itself is not.
 */
using System.Collections.Generic;
using System.Reflection;

// 並び替え (リストか配列). 条件は "メンバ[.メンバ] [ASC|DESC]" (既定は ASC、同じ値は元の順のまま).
public class CollectionSort<T>
{
	public static void Sort(IList<T> _list, string _condition)
	{
		string[] words = _condition.Split(' ');
		string[] path = words[0].Split('.');
		bool desc = words.Length > 1 && words[1] == "DESC";
		List<T> src = new List<T>(_list);
		List<int> order = new List<int>();
		for (int i = 0; i < src.Count; i++)
		{
			order.Add(i);
		}
		order.Sort(delegate(int a, int b)
		{
			int c = System.Collections.Comparer.Default.Compare(Get(src[a], path), Get(src[b], path));
			if (desc)
			{
				c = -c;
			}
			return c != 0 ? c : a.CompareTo(b);
		});
		for (int i = 0; i < order.Count; i++)
		{
			_list[i] = src[order[i]];
		}
	}

	static object Get(object _obj, string[] _path)
	{
		foreach (string name in _path)
		{
			FieldInfo f = _obj.GetType().GetField(name);
			// Each path segment tries a public field first, then a public property.
			_obj = f != null ? f.GetValue(_obj) : _obj.GetType().GetProperty(name).GetValue(_obj, null);
		}
		return _obj;
	}
}
