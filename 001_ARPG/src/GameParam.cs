/*
 * Static key-to-float map. getFloat returns 0 for a missing key, the same as a stored 0.
 */
using System.Collections.Generic;

// ゲームパラメータ (マスターデータの game_param_list: キーID → 値).
public class GameParam
{
	public static Dictionary<int, float> mParams = new Dictionary<int, float>();

	public static float getFloat(int _key)
	{
		float val;
		if (mParams.TryGetValue(_key, out val))
		{
			return val;
		}
		return 0f;
	}
}
