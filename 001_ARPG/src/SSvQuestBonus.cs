using UnityEngine;

/** クエスト攻略ボーナス */
[System.Serializable]
public class SSvQuestBonus
{
	/** フローラ */
	public string flora = null;
	/** Exp */
	public string exp = null;
	/** コンプボーナス */
	public string comp = null;
	/** R ドロップ確率 */
	public string drop_r = null;
	/** SR ドロップ確率 */
	public string drop_sr = null;
	/** SSR ドロップ確率 */
	public string drop_ssr = null;
	public SSvQuestBonus():base()
	{
		flora = null;
		exp = null;
		comp = null;
		drop_r = null;
		drop_sr = null;
		drop_ssr = null;
	}
}
