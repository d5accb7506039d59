// LINE 招待の一覧の1行(LINE の友だち1人)のデータ.
public class LineFriendListDataObj : IsvDataObj
{
	public string mID;
	public string mName;
	public string mUrl;
	/// <summary>
	/// Set by LineInvitation when this friend's mid appears in the server's invited list.
	/// </summary>
	public bool mIsInvited;
	public LineInvitation mParent;
}
