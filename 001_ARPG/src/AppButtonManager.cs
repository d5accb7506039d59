/// <summary>
/// 画面遷移中などにボタンの連打を止めるためのロック.
/// </summary>
public class AppButtonManager
{
	private static AppButtonManager s_instance = null;

	private bool m_isLock = false;

	/// <summary>
	/// Creates the shared lock on the first call. setLock and unlock only flip its one flag.
	/// </summary>
	public static AppButtonManager getInstance()
	{
		if (s_instance == null)
		{
			s_instance = new AppButtonManager();
		}
		return s_instance;
	}

	public void setLock()
	{
		m_isLock = true;
	}

	public void unlock()
	{
		m_isLock = false;
	}
}
