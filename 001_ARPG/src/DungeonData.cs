/*
 * Wraps server quest data. A Result gets one Xlink for each entry of the quest end's xlink array,
 * and each Xlink holds two spirits' ids, names, icon paths built from the ids, and the info text.
 */
using System.Collections.Generic;

/// <summary>
/// クエストのデータ
/// </summary>
public class DungeonData
{
	/// <summary>
	/// 達成したサブクエスト (エクストリンク): 2体の精霊と情報
	/// </summary>
	public class Xlink
	{
		public int spiritStdId1;
		public string spiritIcon1;
		public string spiritName1;
		public int spiritStdId2;
		public string spiritIcon2;
		public string spiritName2;
		public string info;

		public Xlink(SSvQuestXlink _data)
		{
			spiritStdId1 = _data.spirit1_stdid;
			// Spirit 105 gives the path Card/card_s_105.png.
			spiritIcon1 = "Card/card_s_" + _data.spirit1_stdid + ".png";
			spiritName1 = _data.spirit1_name;
			spiritStdId2 = _data.spirit2_stdid;
			spiritIcon2 = "Card/card_s_" + _data.spirit2_stdid + ".png";
			spiritName2 = _data.spirit2_name;
			info = _data.info;
		}
	}

	/// <summary>
	/// クエストの結果
	/// </summary>
	public class Result
	{
		public List<Xlink> xlink = new List<Xlink>();

		public Result()
		{
		}

		public Result(SSvQuestEnd _data)
		{
			// A null array leaves the list empty.
			if (_data.xlink != null)
			{
				foreach (SSvQuestXlink x in _data.xlink)
				{
					xlink.Add(new Xlink(x));
				}
			}
		}
	}
}
