/*
 * Serializable record for one quest world: id, title, icon and map file names, and an integer
 * display width and height.
 */
using UnityEngine;

/** クエスト：ワールド */
[System.Serializable]
public class SSvQuestWorld
{
	/** ワールド ID */
	public int world_id = 0;
	/** タイトル */
	public string title = null;
	/** アイコンファイル */
	public string file_icon = null;
	/** マップファイル */
	public string file_map = null;
	/** 表示サイズ(幅) */
	public int width = 0;
	/** 表示サイズ(高さ) */
	public int height = 0;
	public SSvQuestWorld():base()
	{
		world_id = 0;
		title = null;
		file_icon = null;
		file_map = null;
		width = 0;
		height = 0;
	}
}
