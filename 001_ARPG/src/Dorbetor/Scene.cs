using UnityEngine;

namespace Dorbetor
{
	/// <summary>
	/// シーン切り替え管理
	/// </summary>
	public class Scene
	{
		/// <summary>
		/// シーンを読み込む
		/// </summary>
		/// <param name="name">シーン名</param>
		/// <param name="additive">今のシーンに追加で読み込むか (falseで入れ替え)</param>
		public static void LoadLevel(string name, bool additive)
		{
			if (additive) {
				Application.LoadLevelAdditive(name);
			} else {
				Application.LoadLevel(name);
			}
		}

		/// <summary>
		/// シーンが変わっても破棄しないようにする
		/// </summary>
		public static void DontDestroyOnLoad(GameObject obj)
		{
			Object.DontDestroyOnLoad(obj);
		}
	}
}
