/// <summary>
/// 普通のクラスのシングルトン.
/// </summary>
public class Singleton<T> where T : class, new()
{
	private static T s_instance = null;

	public static T GetInstance()
	{
		if (s_instance == null)
		{
			s_instance = new T();
		}
		return s_instance;
	}
}
