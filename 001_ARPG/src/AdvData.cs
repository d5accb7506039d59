/// <summary>
/// アドベンチャー(ストーリー)のデータ. サーバのSSvAdvData 1件が1コマンド.
/// </summary>
public class AdvData
{
	// イベントタイプ(AdvData.doのtype)
	public enum TYPE
	{
		BEFORE_DUNGEON,		// クエスト前
		AFTER_DUNGEON,		// クエスト後
		INTRO,				// 導入
		INTRO2,				// 導入2
	}

	// コマンド(SSvAdvData.command)
	public enum CMD
	{
		/// <summary>
		/// The Data constructor casts the server command number straight to this enum, so member
		/// order must match the server numbering: 0 is SHOW_RIGHT, 1 is SHOW_LEFT, and so on.
		/// </summary>
		SHOW_RIGHT,
		SHOW_LEFT,
		SHOW_CENTER,
		SHOW_PIC,
		SHOW_MES,
		CHANGE_RIGHT,
		CHANGE_LEFT,
		CHANGE_CENTER,
		CHANGE_PIC,
		HIDE_RIGHT,
		HIDE_LEFT,
		HIDE_CENTER,
		HIDE_PIC,
		BG,
		BGM,
		HIDE_MES_WINDOW,
		BGM_STOP,
		SHAKE_V_RIGHT,
		SHAKE_V_LEFT,
		SHAKE_V_CENTER,
		SHAKE_V_PIC,
		SHAKE_V_BG,
		SHAKE_H_RIGHT,
		SHAKE_H_LEFT,
		SHAKE_H_CENTER,
		SHAKE_H_PIC,
		SHAKE_H_BG,
		SHAKE_S_RIGHT,
		SHAKE_S_LEFT,
		SHAKE_S_CENTER,
		SHAKE_S_PIC,
		SHAKE_S_BG,
		WHITE_OUT,
		WHITE_IN,
		BLACK_OUT,
		BLACK_IN,
		WAIT_500,
		WAIT_1000,
		BLUR_V_RIGHT,
		BLUR_V_LEFT,
		BLUR_V_CENTER,
		BLUR_V_PIC,
		FADEIN_BG,
		FADEOUT_BG,
		BGM_CONTINUE,
		SCALE_RESET_RIGHT,
		SCALE_RESET_LEFT,
		SCALE_RESET_CENTER,
		SCALE_RESET_PIC,
		SCALE_BIG_RIGHT,
		SCALE_BIG_LEFT,
		SCALE_BIG_CENTER,
		SCALE_BIG_PIC,
		SCALE_SMALL_RIGHT,
		SCALE_SMALL_LEFT,
		SCALE_SMALL_CENTER,
		SCALE_SMALL_PIC,
	}

	// 1コマンド分
	public class Data
	{
		public int step;				// 順番
		public CMD cmd;					// コマンド
		public bool isWaitTap;			// タップ待ち
		public string charaName;		// キャラ名
		public int fontSize;			// 文字サイズ(0:既定)
		public string message;			// メッセージ
		public string texture;			// 画像ファイル名
		public bool isTexRev;			// 画像反転
		public string sound;			// サウンドファイル名
		public string assetBundle;		// エフェクト(Adv/<名前>.prefab)

		public Data(SSvAdvData _data)
		{
			this.step = _data.step;
			// A number past the last member still casts without error but matches no named
			// command.
			this.cmd = (CMD)_data.command;
			// A nonzero wait_tap or texture_reverse becomes true.
			this.isWaitTap = _data.wait_tap != 0;
			this.charaName = _data.chara_name;
			this.fontSize = _data.font_size;
			// A null message becomes an empty string, so code showing the text needs no null
			// check.
			this.message = _data.message == null ? string.Empty : _data.message;
			this.texture = _data.texture;
			this.isTexRev = _data.texture_reverse != 0;
			this.sound = _data.sound;
			// Effect 0 means no effect (null). Any other number becomes its decimal text, the
			// prefab name, so 12 refers to Adv/12.prefab.
			this.assetBundle = _data.effect == 0 ? null : _data.effect.ToString();
		}
	}
}
