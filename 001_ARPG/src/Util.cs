/*
 * Mode calls methods on its owner that it finds by reflection from the mode value's name. Set
 * stores the mode, caches the method named after it with "_Proc", and at once invokes the one with
 * "_Init" if it exists. Each Proc call invokes the cached method. Either method may be missing,
 * and private ones are found too.
 */
using System.Reflection;

public class Util
{
	/// <summary>
	/// モード管理：モード E の名前で持ち主 O の「E_Init」（切り替え時）と「E_Proc」（毎回）を呼ぶ
	/// </summary>
	public class Mode<O, E>
	{
		O owner;
		E mode;
		MethodInfo proc;

		public Mode(O o)
		{
			owner = o;
		}

		public void Set(E e)
		{
			mode = e;
			proc = find(e + "_Proc");
			MethodInfo init = find(e + "_Init");
			if (init != null)
			{
				init.Invoke(owner, null);
			}
		}

		public void Proc()
		{
			if (proc != null)
			{
				proc.Invoke(owner, null);
			}
		}

		MethodInfo find(string name)
		{
			// Invoke is given no arguments, so the methods found must take none.
			return typeof(O).GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
		}
	}
}
