/// <summary>
/// このアプリのLINE管理(キットのLineManagerをそのまま使う).
/// </summary>
public class LineManagerApp : LineManager
{
}
