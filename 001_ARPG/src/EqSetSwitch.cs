// 出発前の確認.
public class EqSetSwitch
{
	// スタミナがダンジョンの消費に足りなければ、CPで回復するか(CPが足りなければCPを買うか)を聞いて true.
	public static bool SetStpWindow(Quest.Dungeon _dungeon, CommonWindow.CallBack _cureCb, CommonWindow.CallBack _buyCpCb, bool _isJoin)
	{
		PlayerData.State state = Singleton<UserStatus>.GetInstance().playerState;
		// Enough stamina returns false and opens nothing; a dungeon needing 10 with 10 stamina
		// left passes.
		if (_dungeon.stp <= state.stpNow)
		{
			return false;
		}

		CommonWindow cw = MonoSingleton<CommonWindow>.GetInstance();
		// CP at or above the full-recovery cost opens the cure window, otherwise the buy-CP one.
		// Both windows get [stp], [cp] and [have] filled.
		if (GameData.stpRecoverCp <= state.cp)
		{
			cw.Open("MapStpShortage", _cureCb, null);
		}
		else
		{
			cw.Open("MapStpShortageCp", _buyCpCb, null);
		}
		cw.SetBodyReplace("[stp]", _dungeon.stp.ToString());
		cw.SetBodyReplace("[cp]", GameData.stpRecoverCp.ToString());
		cw.SetBodyReplace("[have]", state.cp.ToString());
		return true;
	}
}
