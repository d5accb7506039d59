/*
 * Receives the bulk master data set in one reply: a cache hash, many master arrays and three
 * single objects. Every array starts null and is set only if the parse helper assigns it, while
 * actor_parts_list, sv_def and default_name start as empty objects so they are never null.
 * ParseResponse steps the helper one step per yield and, on an exception, stores it through
 * SetException and stops, leaving fields the helper had not reached at their defaults.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;

[System.Serializable]
public class GetBaseDataResponse : ServerWebResponse
{
	/// <summary>
	/// Starts empty rather than null, so string comparisons against it do not need a null check.
	/// </summary>
	public string cache_hash = string.Empty;											// キャッシュハッシュ

	public SSvSkill[] skill_list = null;												// スキルマスター
	public SSvSkillAttack[] skill_attack_list = null;									// スキルアタックデータ
	public SSvAddon[] equip_addon_list = null; 											// 装備アドオンマスター
	public SSvAddonType[] equip_addon_type_list = null;									// 装備アドオンタイプ
	public SSvAddonSwitch[] equip_addon_switch_type_list = null;						// 装備アドオンスイッチタイプ
	public SSvEquipSeries[] equip_series_list = null;									// 装備武器シリーズ
	public SSvEffectParam[] effect_list = null; 										// エフェクトパラメータ
	public SSvLoadingTip[] tips_list = null;                                            // ローディング画面Tips表示
	public SSvPlayerCombo[] equip_attack = null;										// プレイヤーコンボ
	public SSvEnemy[] enemy_list = null;												// エネミー
	public SSvEnemyAttack[] enemy_attack_list = null;									// エネミー_アタック
	/// <summary>
	/// One of only three fields created up front; readers can use it without a null check even when
	/// the reply lacked it.
	/// </summary>
	public SSvActorParts actor_parts_list = new SSvActorParts();						// アクターパーツ
	public SSvTrainGrowFunc[] equip_train_list = null;									// 育成強化仕様
	public SSvActTutorial[] act_tutorial_list = null;									// アクトチュートリアル
	public SSvSeqTutorial[] seq_tutorial_list = null;									// シークエンスチュートリアル
	public SSvNaviChara[] navi_chara_list = null;										// ナビキャラ
	public SSvCommonWindowData[] common_window_list = null;								// 共通ウィンドウデータ
	public SSvText[] text_list = null;													// テキストデータ
	public SSvPlayerRank[] player_rank_list = null;										// プレイヤーランク
	public SSvGameParam[] game_param_list = null;										// ゲームパラメータ
	public SSvTreasureBoxIcon[] treasure_box_icon = null;                               // 納品箱アイコン
	public SSvShopType[] shop_type_list = null;											// ショップ
	public SSvCpImmediate[] cp_immediate_list = null;									// 即時CP仕様
	/// <summary>
	/// Pre-created for the same reason as actor_parts_list.
	/// </summary>
	public SSvSvDef sv_def = new SSvSvDef();											// サバイバルデータ
	public SSvStageModel[] stage_model_list = null;										// ステージモデルリスト
	public SSvEquipModel[] card_model_list = null;										// 装備カードモデルリスト
	public SSvFaceModel[] face_model_list = null;										// 顔モデルリスト
	public SSvHairModel[] hair_model_list = null;										// 髪モデルリスト
	public SSvMenuInfo[] menu_list = null;												// 国民要素ON/OFF情報
	public SSvTreasureBox[] treasure_box = null;										// 納品箱マスター
	public SSvEnemyModel[] enemy_model = null;											// 敵モデルマスター
	/// <summary>
	/// Pre-created like actor_parts_list and sv_def.
	/// </summary>
	public SSvDefaultName default_name = new SSvDefaultName();							// 初期名前パラメータ
	public SSvSupportCondition[] support_condition_list = null;							// サポート士官:条件式マスターデータ
	public SSvSupportEffect[] support_effect_list = null;								// サポート士官:効果量記述マスターデータ
	public SSvSupportRatio[] support_ratio_list = null;									// サポート士官:効果率テーブルマスターデータ
	public SSvOrbModel[] orb_model = null;												// 紋章モデルリスト
	public SSvAbility[] ability = null;													// エンブレムマスターデータ
	public SSvLineMessage[] line_mes = null;                                            // ポータル連動メッセージマスターデータ
	/// <summary>
	/// Null until parsed, like the other arrays, so any comparison against it has to handle null
	/// first.
	/// </summary>
	public SSvBaseData[] base_hash = null;												// ハッシュ比較する為のリスト

	/// <summary>
	/// Sets every field to the same values its initializer already gave, so both places must change
	/// together when a field is added or its default changes.
	/// </summary>
	public GetBaseDataResponse()
	{
		cache_hash = string.Empty;
		
		skill_list = null;
		skill_attack_list = null;
		equip_addon_list = null;
		equip_addon_type_list = null;
		equip_addon_switch_type_list = null;
		equip_series_list = null;
		effect_list = null;
		tips_list = null;
		equip_attack = null;
		enemy_list = null;
		enemy_attack_list = null;
		actor_parts_list = new SSvActorParts();
		equip_train_list = null;
		act_tutorial_list = null;
		seq_tutorial_list = null;
		navi_chara_list = null;
		common_window_list = null;
		text_list = null;
		player_rank_list = null;
		game_param_list = null;
		treasure_box_icon = null;
		shop_type_list = null;
		cp_immediate_list = null;
		sv_def = new SSvSvDef();
		stage_model_list = null;
		card_model_list = null;
		face_model_list = null;
		hair_model_list = null;
		menu_list = null;
		treasure_box = null;
		enemy_model = null;
		default_name = new SSvDefaultName();
		support_condition_list = null;
		support_effect_list = null;
		support_ratio_list = null;
		orb_model = null;
		ability = null;
		line_mes = null;
		base_hash = null;

		__type = "GetBaseData";
	}
	
	public override IEnumerator ParseResponse (Dictionary<string, object> dictionary)
	{
		// Steps one helper per response type; all master fields are filled through this single
		// helper call.
		IEnumerator e = ServerResponseParseHelper.ParseClass_GetBaseDataResponse(dictionary, this);
		while(true)
		{
			try
			{
				// The try wraps only MoveNext, because C# forbids a yield return inside a try
				// block that has a catch.
				if (e.MoveNext() == false)
				{ break; }
			}
			catch(Exception exception)
			{
				Exception error = exception;
				SetException (error);
				break;
			}
			// Yields the helper enumerator e itself rather than e.Current.
			yield return e;
		}
	}
}
