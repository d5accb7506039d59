// Stand-in for the device clipboard native plugin (iOS/Android): keeps the copied text in memory.
public class CopyClipBoardPlugin
{
	public static string text = string.Empty;

	public static void SetClipBoard(string s)
	{
		text = s;
	}
}
