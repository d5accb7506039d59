// グループチャットへ招待する LINE の友だち1人のデータ.
public class GCLineFriendListDataObj : IsvDataObj
{
	/// <summary>
	/// Plain fields only; the caller sets all of them.
	/// </summary>
	public string mID;
	public string mName;
	public string mDisplayName;
	public string mUrl;
	public LineInvitation mParent;
}
