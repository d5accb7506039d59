/*
 * Numbers the four treasure box ranks from 0 to 3.
 */
namespace ARPG.Action.Define
{
	/// <summary>宝箱のランク（TreasureBox.Instantiate が箱エフェクトIDから 0〜3 を渡す）</summary>
	public enum TreasureRank
	{
		N = 0,
		R = 1,
		SR = 2,
		SSR = 3,
	}
}
