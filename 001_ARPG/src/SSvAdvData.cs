/// <summary>アドベンチャーの1コマンド</summary>
[System.Serializable]
public class SSvAdvData
{
	public int dungeon_id;
	public int type;
	public int step;
	public int command;
	public int wait_tap;
	/// <summary>
	/// chara_name, message, texture and sound are strings; every other field is an int.
	/// </summary>
	public string chara_name;
	public int font_size;
	public string message;
	public string texture;
	public int texture_reverse;
	public string sound;
	public int effect;
}
