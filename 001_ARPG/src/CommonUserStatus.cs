// ユーザーの詳細ポップアップ.
public class CommonUserStatus : MonoSingleton<CommonUserStatus>
{
	bool mIsActive = false;

	public bool isActive { get { return mIsActive; } }
}
