/*
 * Declares plain serializable record classes for cards, equipment, chat, skills, enemies, guilds,
 * gacha, shop, missions and player state. No class here declares a method, so each one is a
 * passive container that other code fills and reads. Unity's serializer reads and writes public
 * fields of [System.Serializable] classes by field name, so a field's exact spelling is what ties
 * it to stored or sent data, and renaming one stops it from being filled. Records nest:
 * SSvCardData holds SSvCardRecipeData, SSvNextCardParam and SSvArtifactParam; SSvRewardData holds
 * SSvItemData and an SSvCardData array; SSvPlayerState holds notice, banner and balloon lists.
 * Four types are empty and carry no data.
 */
using System;
using UnityEngine;
using Random = System.Random;


//==========================================
// カード
//==========================================

// カード情報
[System.Serializable]
public class SSvCardData
{
	/// <summary>内部リソース用</summary>
	public int type;
	/// <summary>内部リソース用</summary>
	public int sub_type;

	/// <summary>属性</summary>
	public int attr;

	/// <summary>絵柄ID（リソース取得用）</summary>
	public int std_id;
	/// <summary>カード名</summary>
	public string name;
	/// <summary>入手場所</summary>
	public string get_text;
	/// <summary>職業</summary>
	public string job;
	/// <summary>カードstate</summary>
	public int state;

	/// <summary>レアリティ</summary>
	public int rarity;

	/// <summary>コスト</summary>
	public int cost;

	/// <summary>装備枠</summary>
	public int equip_limit;

	/// <summary>育成経験値</summary>
	public int train_exp;

	/// <summary>売却価格</summary>
	public int price;

	/// <summary>売却レアスピリッツ数</summary>
	public int rare_spirit;

	/// <summary>初期アドオン</summary>
	public int[] addons;

	/// <summary>初期アビリティ</summary>
	public int[] abilitys;

	/// <summary>進化段階数</summary>
	public int evo;
	/// <summary>進化段階数最大</summary>
	public int evo_max;

	/// <summary>限界突破グループ</summary>
	public int limitbreak_group;
	/// <summary>限界突破回数</summary>
	public int limitbreak;
	/// <summary>限界突破回数最大</summary>
	public int limitbreak_max;
	/// <summary>限界突破回数に応じたレアリティ</summary>
	public int[] limitbreak_bonus;

	/// <summary>スキル</summary>
	public int[] skills;

	/// <summary>テック</summary>
	public int tec_stdid;
	/// <summary>サービス</summary>
	public int ser_stdid;

	/// <summary>オーブ名</summary>
	public string orb_name;
	/// <summary>オーブ解説</summary>
	public string orb_info;
	/// <summary>フレーバーテキスト</summary>
	public string flavor_text;

	//------------カード個体データ

	/// <summary>カードuid</summary>
	public long id;
	/// <summary>レベル</summary>
	public int level;
	/// <summary>最大レベル</summary>
	public int level_max;
	/// <summary>レベルアップに必要な経験値</summary>
	public int exp;
	/// <summary>次までの経験値</summary>
	public int exp_max;
	/// <summary>成長タイプ</summary>
	public int grow_type;

	//------------パラメータ
	/// <summary>物理攻撃力</summary>
	public int phisical_attack;
	/// <summary>魔法攻撃力</summary>
	public int magical_attack;
	/// <summary>物理防御力</summary>
	public int phisical_defence;
	/// <summary>魔法防御力</summary>
	public int magical_defence;
	/// <summary>攻撃速度</summary>
	public float attack_speed;
	/// <summary>移動速度</summary>
	public float move_speed;
	/// <summary>落下速度</summary>
	public float fall_power;
	/// <summary>クリティカル率</summary>
	public float critical_rate;
	/// <summary>クリティカル攻撃力</summary>
	public float critival_power;
	/// <summary>シールド率</summary>
	public float shield_rate;
	/// <summary>シールド強度</summary>
	public float shield_power;
	/// <summary>イラストレイター</summary>
	public string illustrator_name;
	/// <summary>声優</summary>
	public string cv;

	//------------その他

	/// <summary>素材情報　</summary>
	public SSvCardRecipeData recipe;
	/// <summary>ロックフラグ</summary>
	public int is_lock;

	/// <summary>強化/進化パラメータ変化</summary>
	public SSvNextCardParam next_data;

	/// <summary>賢者の石パラメータ</summary>
	public SSvArtifactParam art;
}

// 賢者の石パラメータ
[System.Serializable]
public class SSvArtifactParam
{
	/// <summary>上昇パラメータ</summary>
	public SSvNextCardParam prm;

	/// <summary>レシピ</summary>
	public SSvCardRecipeData rcp;

	/// <summary>能力固定</summary>
	public int abl;

}

// カード基本パラメータ
[System.Serializable]
public class SSvCardBase
{

}

// スキル基本パラメータ
[System.Serializable]
public class SSvSkillBase
{

}

// アドオン基本パラメータ
[System.Serializable]
public class SSvAddonBase
{

}

// キャラクタ強化パラメータ
[System.Serializable]
public class SSvActorParam
{
	/// <summary>総合力数値</summary>
	public int actorScore;

	/// <summary>総合HP</summary>
	public int totalHp;
	/// <summary>総合cost</summary>
	public int totalCost;
	/// <summary>現在可能cost</summary>
	public int maxCost;
	/// <summary>総合atk</summary>
	public int totalAtk;
	/// <summary>総合def</summary>
	public int totalDef;
	/// <summary>総合matk</summary>
	public int totalMAtk;
	/// <summary>総合mdef</summary>
	public int totalMDef;

	/// <summary>オーブ効果によるプレイヤーHP増加値</summary>
	public int ofsHp;
	/// <summary>オーブ効果によるプレイヤー物理攻撃増加値</summary>
	public int ofsAtk;
	/// <summary>オーブ効果によるプレイヤー物理防御増加値</summary>
	public int ofsDef;
	/// <summary>オーブ効果によるプレイヤー魔法攻撃増加値</summary>
	public int ofsMAtk;
	/// <summary>オーブ効果によるプレイヤー魔法防御増加値</summary>
	public int ofsMDef;
}

// 強化進化時のパラメータ
[System.Serializable]
public class SSvNextCardParam
{
	/// <summary>強化with補助で上昇する攻撃値</summary>
	public int nextAtk;
	/// <summary>強化with補助で上昇する魔法攻撃値</summary>
	public int nextMatk;
	/// <summary>強化with補助で上昇する防御値</summary>
	public int nextDef;
	/// <summary>強化with補助で上昇する魔法防御値</summary>
	public int nextMdef;
}

// 育成素材設定
[System.Serializable]
public class SSvCardRecipeData
{
	/// <summary>料金</summary>
	public int price;

	/// <summary>ガラクタ素材ID</summary>
	public int[] matIds;

	/// <summary>ガラクタ素材の必要個数</summary>
	public int[] matNums;
}

// 育成結果パラメータ
[System.Serializable]
public class SSvTrainOrderData
{

	/// <summary> 育成前の経験値割合 </summary>
	public int beforePer;
	/// <summary> 育成後の経験値割合 </summary>
	public int afterPer;
	/// <summary> 育成後のカードデータ </summary>
	public SSvCardData afterCard;
	/// <summary> かかる金額 </summary>
	public int money;
	/// <summary> 大成功フラグ </summary>
	public int isGreat;
	/// <summary> 大成功の経験値倍率 </summary>
	public float greatRate;
	/// <summary> 最大レベルか </summary>
	public int maxlv;

}

// 進化結果パラメータ
[System.Serializable]
public class SSvEvoOrderData
{
	/// <summary> 物理攻撃力 </summary>
	public int physicAtk;
	/// <summary> 魔法攻撃力 </summary>
	public int magicAtk;
	/// <summary> 物理防御力 </summary>
	public int physicDef;
	/// <summary> 魔法防御力 </summary>
	public int magicDef;
	/// <summary> 並列スロット</summary>
	public int addonSlot;
	/// <summary> 素材情報　 </summary>
	public SSvCardRecipeData recipe;
	/// <summary> 料金 </summary>
	public int money;
	/// <summary> 進化時に増加するパラメータ </summary>
	public SSvNextCardParam nextData;
	/// <summary> 進化先カード </summary>
	public SSvCardData upgrade;
}

//==========================================
//装備モデル
//==========================================
/// <summary>装備品モデルpara</summary>
[System.Serializable]
public class SSvEquipModel
{
	/// <summary>装備品ID</summary>
	public int id;
	/// <summary>名称</summary>
	public string name;
	/// <summary>男性モデル</summary>
	public string model_m;
	/// <summary>女性モデル</summary>
	public string model_w;
	/// <summary>テクスチャ(男性)</summary>
	public string texture_m;
	/// <summary>テクスチャ(女性)</summary>
	public string texture_w;
	/// <summary>テクスチャ(撮影モード)</summary>
	public string texture_i;
	/// <summary>性別区分</summary>
	public int gender;
	/// <summary>装着部位</summary>
	public int cloth_bone;
	/// <summary>表示フラグ</summary>
	public int flag;
	/// <summary>アニメーション</summary>
	public string anime;
}

/// <summary>図鑑情報構造体</summary>
[System.Serializable]
public class SSvAlbumInfo
{
	/// <summary>
	/// Owned count as a plain int; an entry created with no data applied reads 0, the same as one
	/// that really owns none, so 0 alone cannot tell the two apart.
	/// </summary>
	public int o; //所有枚数
	/// <summary>
	/// Only a key: no member of this class resolves it, so turning it into a status record is the
	/// job of whatever reads the entry.
	/// </summary>
	public int id; //モフグラステータスID
	/// <summary>
	/// Count that starts at 0 on a new instance; nothing here caps it or keeps it in step with the
	/// owned count above.
	/// </summary>
	public int an; //ボイスをもらった回数
	/// <summary>
	/// Per the comments on this field and the next, this value selects how the following number is
	/// read; the class stores both but enforces no pairing, so interpret them together.
	/// </summary>
	public int t; //図鑑解放条件のタイプ
	/// <summary>
	/// Read only together with the type field above, since the same number can mean different
	/// things from one entry to the next; on its own it has no fixed unit or range.
	/// </summary>
	public int a; //タイプによって意味が異なる数字
	/// <summary>
	/// Rarity as a bare int with no range check; it is stored apart from the rarity fields on
	/// SSvCardData and SSvItemData, so nothing keeps them equal.
	/// </summary>
	public int r; //レアリティ
}

//サポートスキル
/// <summary>サポーター条件</summary>
[System.Serializable]
public class SSvSupportCondition
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>サブタイプ</summary>
	public int sub_type;
	/// <summary>レアリティ</summary>
	public int rarity;
	/// <summary>属性</summary>
	public int attribute;
	/// <summary>人数</summary>
	public int number;
	/// <summary>優先度</summary>
	public int priority;
	/// <summary>効果タイプ</summary>
	public int effect_type;
	/// <summary>上書き可否</summary>
	public int ow_type;
	/// <summary>条件文</summary>
	public string conditionStr;
	/// <summary>表示用効果テキスト</summary>
	public string effectStr;
}

/// <summary>サポーター効果</summary>
[System.Serializable]
public class SSvSupportEffect
{
	/// <summary>タイプ</summary>
	public int type;
	/// <summary>ターゲットのサブタイプ</summary>
	public int sub_type;
	/// <summary>ターゲットのレアリティ</summary>
	public int rarity;
	/// <summary>ターゲットの属性</summary>
	public int attribute;
	/// <summary>操作対象ステータスタイプ</summary>
	public int at;
	/// <summary>パラメータ</summary>
	public float param;
	/// <summary>パラメータ操作タイプ</summary>
	public int op;
	/// <summary>効果参照元</summary>
	public int src;
}

/// <summary>サポーター参加率</summary>
[System.Serializable]
public class SSvSupportRatio
{
	/// <summary>サブタイプ</summary>
	public int sub_type;
	/// <summary>レアリティ</summary>
	public int rarity;
	/// <summary>属性</summary>
	public int attribute;
	/// <summary>参加率</summary>
	public float ratio;
}

//オーブ
/// <summary>オーブモデル構造体</summary>
[System.Serializable]
public class SSvOrbModel
{
	/// <summary>各パラメータ</summary>
	public int id;
	/// <summary>各パラメータ</summary>
	public int lv;
	/// <summary>各パラメータ</summary>
	public int time;
	/// <summary>各パラメータ</summary>
	public int cost;
	/// <summary>各パラメータ</summary>
	public int pow;
	/// <summary>各パラメータ</summary>
	public int skill;
	/// <summary>各パラメータ</summary>
	public int tech;
	/// <summary>各パラメータ</summary>
	public string mdl1;
	/// <summary>各パラメータ</summary>
	public string mdl2;
	/// <summary>各パラメータ</summary>
	public string mdl3;
	/// <summary>各パラメータ</summary>
	public string tex1;
	/// <summary>各パラメータ</summary>
	public string tex2;
	/// <summary>各パラメータ</summary>
	public string tex3;
	/// <summary>各パラメータ</summary>
	public int[] eff;
	/// <summary>各パラメータ</summary>
	public int[] val;
}

//==========================================
//チャット
//==========================================
/// <summary>チャットスレッド構造体</summary>
[System.Serializable]
public class SSvChatThread
{
	/// <summary>スレッドID</summary>
	public long threadId;
	/// <summary>作成日時</summary>
	public long time;
	/// <summary>スレッドタイトル</summary>
	public string title;
	/// <summary>スレッドの内容</summary>
	public string comment;
	/// <summary>更新間隔（秒）</summary>
	public float refreshInterval;

	/// <summary>
	/// Flag kept as an int like the other is_ fields in this file, so any value is representable
	/// and a thread built without data reads 0.
	/// </summary>
	public int is_guild;
}

/// <summary>会話記録構造体</summary>
[System.Serializable]
public class SSvChatRecord
{
	/// <summary>キャラクターの種ID</summary>
	public int cardStdId;
	/// <summary>
	/// The user ID is an int here while threadId is a long; code copying IDs between these chat
	/// types must keep user IDs within 32 bits.
	/// </summary>
	public int user_id;
	/// <summary>プレイヤー名</summary>
	public string playerName;
	/// <summary>投稿内容</summary>
	public string comment;
	/// <summary>投稿時間</summary>
	public long time;
	/// <summary>自分の投稿か</summary>
	public int isMine;
}

/// <summary>会話参加者構造体</summary>
[System.Serializable]
public class SSvChatMember
{
	/// <summary>種ID</summary>
	public int cardStrId;
	/// <summary>
	/// Spelled userId in camelCase, whereas SSvChatRecord uses user_id; because Unity matches data
	/// to fields by name, the two types read differently named keys for what look like the same
	/// value.
	/// </summary>
	public int userId;
	/// <summary>キャラクター名</summary>
	public string name;
}

/// <summary>会話スレッドラベル構造体</summary>
[System.Serializable]
public class SSvChatRoom
{
	/// <summary>チャンネル</summary>
	public int chan;
	/// <summary>カテゴリ</summary>
	public string cat;
	/// <summary>スレッド名</summary>
	public string name;
	/// <summary>書き込み可能か?</summary>
	public int say;
}

//アスターチャット

/// <summary>アスターチャットメッセージ</summary>
[System.Serializable]
public class SSvChatMessage
{
	/// <summary>メッセージUID</summary>
	public long uid;
	/// <summary>カテゴリ名</summary>
	public string cat;
	/// <summary>ワールドID</summary>
	public int world_id;
	/// <summary>プレイヤーID</summary>
	public int user_id;
	/// <summary>プレイヤー名</summary>
	public string user;
	/// <summary>メッセージ本文</summary>
	public string msg;
	/// <summary>ポップアップか</summary>
	public sbyte popup;
}

/// <summary>アスターチャット対戦待機部屋</summary>
[System.Serializable]
public class SSvChatGroupRoom
{
	/// <summary>チャンネルID</summary>
	public int chan;
	/// <summary>タイトル</summary>
	public String title;
	/// <summary>ユーザー数</summary>
	public int user_num;
	/// <summary>パスワード有無</summary>
	public sbyte password;
}

/// <summary>新規メッセージ情報</summary>
[System.Serializable]
public class SSvChatNewMessage
{
	/// <summary>スレッドID</summary>
	public long threadId;
	/// <summary>短縮メッセージ</summary>
	public string message;
	/// <summary>メッセージ作成時間</summary>
	public long time;
	/// <summary>再取得時間</summary>
	public long reloadTime;
}


//==========================================
//SSvStageManager
//==========================================
/// <summary>Key3000 event_info用</summary>
[System.Serializable]
public class SSvVec3
{
	/// <summary>
	/// SSvVec3 is a class, not a Vector3 struct, so a field of this type, such as
	/// SSvEnemy.collider_size, SSvMatchingStage.start or SSvMatchingObj.pos, can be null, and
	/// converting to a Vector3 means copying x, y and z by hand.
	/// </summary>
	public float x;
	/// <summary>
	/// Middle component; this type enforces no axis convention and only keeps the three floats in
	/// declaration order.
	/// </summary>
	public float y;
	/// <summary>
	/// Last component; on a new instance it is 0f until a value is assigned.
	/// </summary>
	public float z;
}

//==========================================
//SSvPlayerNameRandom
//==========================================
/// <summary>デフォルト名データ</summary>
[System.Serializable]
public class SSvDefaultName
{
	/// <summary>男性名</summary>
	public string[] male;
	/// <summary>女性名</summary>
	public string[] female;
}

//==========================================
//UIModuleViewPlayerMenu
//==========================================
/// <summary>工房レシピ</summary>
[System.Serializable]
public class SSvPlayerDataFactory
{
	/// <summary>種別</summary>
	public int type; // 1:錬金術/2:ルーン学
	/// <summary>工房レベル</summary>
	public int lv;
	/// <summary>アップグレード可能か</summary>
	public int can_up_grade;
	/// <summary>名称</summary>
	public string create_name;
	/// <summary>個数</summary>
	public int create_num;
	/// <summary>終了予定時刻(UnixTimeStamp)</summary>
	public long create_end_time;
	/// <summary>アップグレードレシピ</summary>
	public SSvGameDataRecipeData up_grade_recipe;
	/// <summary>基となるアイテムID</summary>
	public int std_id;
}

//==========================================
//SSvShopManifestStatus
//==========================================
/// <summary>レシピ(GameData)</summary>
[System.Serializable]
public class SSvGameDataRecipeData
{
	/// <summary>制作時間</summary>
	public int create_time;
	/// <summary>制作費</summary>
	public int price;
	/// <summary>材料アイテムIDリスト</summary>
	public int[] mat_ids;
	/// <summary>材料アイテム所有数リスト</summary>
	public int[] mat_nums;
}

//==========================================
//SSvPlayerData
//==========================================
/// <summary>デッキ情報</summary>
[System.Serializable]
public class SSvDeckList
{
}

/// <summary>デッキインベントリ</summary>
[System.Serializable]
public class SSvDeckItem
{
	/// <summary>種ID</summary>
	public int id;
	/// <summary>枚数</summary>
	public int num;
	/// <summary>名称</summary>
	public string name;
}


//==========================================
//SSvActionEquip
//==========================================
/// <summary>アクション装備情報</summary>
[System.Serializable]
public class SSvActionEquip
{
	/// <summary>ユーザーID</summary>
	public int user_id;
	/// <summary>NPCかどうか</summary>
	public int is_npc;
	/// <summary>HP</summary>
	public int hp;
	/// <summary>物理攻撃力</summary>
	public float atk;
	/// <summary>物理防御力</summary>
	public float def;
	/// <summary>魔法攻撃力</summary>
	public float matk;
	/// <summary>魔法防御力</summary>
	public float mdef;
	/// <summary>攻撃スピード</summary>
	public float tatk;
	/// <summary>属性物理攻撃力</summary>
	public float[] pr_atk;
	/// <summary>属性物理防御力</summary>
	public float[] pr_def;
	/// <summary>クリティカル率</summary>
	public float critical;
	/// <summary>クリティカル攻撃力</summary>
	public float critical_val;
	/// <summary>スタンシールド</summary>
	public float shield;
	/// <summary>防御慣性</summary>
	public float c3;
	/// <summary>攻撃慣性</summary>
	public float c4;
	/// <summary>入手済みスキルID配列[]</summary>
	public int[] skill;
	/// <summary>武器種ID</summary>
	public int w_std_id;
	/// <summary>武器分類</summary>
	public int w_sub_type;
	/// <summary>武器レアリティ</summary>
	public int w_rarity;
	/// <summary>属性</summary>
	public int w_attribute;
	/// <summary>特殊能力</summary>
	public int teq_effect;
	/// <summary>武器進化段階</summary>
	public int w_evo;
	/// <summary>スペシャルダンジョン補正</summary>
	public SSvSpDungeon[] sp_duns;
	/// <summary>自動回避に対して回避確率</summary>
	public float auto_guard;
	/// <summary>HPリジェネ</summary>
	public float t_recover;
	/// <summary>HP増加</summary>
	public float add_hp;
	/// <summary>スキル再使用時間短縮実数</summary>
	public float add_skill;
	/// <summary>行動ゲージ増加実数</summary>
	public float add_boost;
	/// <summary>回復効果アップ実数</summary>
	public float add_potion;
	/// <summary>HPが0になった時に確率で回避</summary>
	public int evade_death;
	/// <summary>クリティカル発動確率実数</summary>
	public float add_critical;
	/// <summary>攻防バフ効果増加</summary>
	public float add_buff;
	/// <summary>HP回復増加率</summary>
	public float add_heal;

	/// <summary>
	/// Carried items as SSvDeckItem entries, each giving a species ID, a count and a name; the
	/// array can be empty or null, so readers must check before indexing.
	/// </summary>
	public SSvDeckItem[] items;
	/// <summary>
	/// Each SSvAutoSkill pairs an int id with a float rate; nothing in the types links these ids to
	/// the skill array declared above.
	/// </summary>
	public SSvAutoSkill[] auto_skill;
	/// <summary>
	/// The five SSvActionAbility arrays from here down share one element shape of tgt and pow, so
	/// the array an entry sits in is the only thing that tells which group it belongs to.
	/// </summary>
	public SSvActionAbility[] a_atk;
	/// <summary>
	/// Same tgt/pow element shape as a_atk; moving an entry between these arrays changes its group
	/// with no other field changing.
	/// </summary>
	public SSvActionAbility[] a_def;
	/// <summary>
	/// Third tgt/pow array; the type offers no lookup, so finding the pow for a given tgt means
	/// scanning the array.
	/// </summary>
	public SSvActionAbility[] a_gim;
	/// <summary>
	/// Per-target pow values in the same shape; nothing prevents two entries with one tgt, so a
	/// reader meeting duplicates must choose between them itself.
	/// </summary>
	public SSvActionAbility[] bad_status_rate;
	/// <summary>
	/// Last tgt/pow array; it is serialized under its own field name, so it stays separate from
	/// bad_status_rate even when the entries match.
	/// </summary>
	public SSvActionAbility[] bad_status_resist;
}

/// <summary>
/// Element type of SSvActionEquip.auto_skill, holding one int id and one float rate.
/// </summary>
[System.Serializable]
public class SSvAutoSkill
{
	/// <summary>
	/// Int id with no range check; 0 is also the value of a blank entry.
	/// </summary>
	public int id;
	/// <summary>
	/// Float rate; whether it is a fraction or a percentage is not fixed by this class.
	/// </summary>
	public float rate;
}

/// <summary>
/// Element type shared by the five ability arrays on SSvActionEquip, pairing an int tgt with a
/// float pow.
/// </summary>
[System.Serializable]
public class SSvActionAbility
{
	/// <summary>
	/// Int key; no enum restricts its values.
	/// </summary>
	public int tgt;
	/// <summary>
	/// Float amount that goes with the tgt above; 0f on a new instance.
	/// </summary>
	public float pow;
}

/// <summary>
/// Element type of SSvActionEquip.sp_duns, whose comment marks it as a special-dungeon correction;
/// nothing here stops two entries sharing a dungeon_id.
/// </summary>
[System.Serializable]
public class SSvSpDungeon
{
	/// <summary>
	/// Int dungeon key that the power value below applies to.
	/// </summary>
	public int dungeon_id;
	/// <summary>
	/// Float factor for that dungeon; whether it multiplies or adds is up to the reader, not this
	/// type.
	/// </summary>
	public float power;
}

//==========================================
//SSvShopManifestEquip
//==========================================
/// <summary>装備情報(Equip)</summary>
[System.Serializable]
public class SSvEquipData
{
	/// <summary>キャラクターID</summary>
	public long actor_id;
	/// <summary>装備セットの固定登録SID</summary>
	public int sid;
	/// <summary>現在バトルに適用されている装備セットのSID</summary>
	public int now;
	/// <summary>装備セットの固定登録枠</summary>
	public SSvEquipSetSheet[] sheet;
}


/// <summary>装備シート</summary>
[System.Serializable]
public class SSvEquipSetSheet
{
	/// <summary>固定装備SID</summary>
	public int sid;
	/// <summary>固定装備カードUIDの配列</summary>
	public long[] eq;
	/// <summary>ユーザーが設定したカードスロット優先順位配列[]</summary>
	public int[] it;
	/// <summary>ユーザーが設定した解除ワードスロット優先順位配列[]</summary>
	public int[] unset;
	/// <summary>固定サポートUIDの配列</summary>
	public long[] supports;
}

//==========================================
//SSvShopManifestRankScore
//==========================================
/// <summary>イベントデータ(EventData)</summary>
[System.Serializable]
public class SSvEventData
{
	/// <summary>
	/// Event key that SSvRankUserData, SSvRankRewardData and SSvShopType also carry under the same
	/// field name.
	/// </summary>
	public int event_id;
	/// <summary>
	/// A second event ID beside event_id; the ranking types carry only event_id, not this one.
	/// </summary>
	public int event_std_id;
	/// <summary>
	/// Dates here are strings, unlike the long timestamps most other types in this file use, so
	/// comparing them needs parsing in a format this class does not fix.
	/// </summary>
	public string open_date;
	/// <summary>
	/// Closing counterpart of open_date; no check keeps it later than the opening date.
	/// </summary>
	public string close_date;
	/// <summary>
	/// Time string stored apart from the dates above; combining a date with a time is left to the
	/// reader.
	/// </summary>
	public string start_time;
	/// <summary>
	/// End counterpart of start_time, also a string with no set format.
	/// </summary>
	public string end_time;
	/// <summary>
	/// A third time string kept beside start and end; its format is not set here either.
	/// </summary>
	public string dist_time;
	/// <summary>
	/// Image name as a string, unlike SSvRankData.icon, which is an int ID.
	/// </summary>
	public string event_icon;         //画像名
}

/// <summary>ランキングデータ(RankData)</summary>
[System.Serializable]
public class SSvRankData
{
	/// <summary>
	/// Position as an int; SSvRankUserData names the same idea rank, so the two types read
	/// different keys.
	/// </summary>
	public int ranking;        //順位
	/// <summary>
	/// User ID as an int, matching the int user IDs elsewhere such as SSvFriendData.id.
	/// </summary>
	public int uid;            //ユーザーID
	/// <summary>
	/// Display name; nothing here checks it, so it may be empty or null.
	/// </summary>
	public string name;           //ユーザー名
	/// <summary>
	/// Score as an int, so a value above 2,147,483,647 cannot be held.
	/// </summary>
	public int point;          //スコア
	/// <summary>
	/// Icon as an int ID rather than a file name.
	/// </summary>
	public int icon;           //icon ID
}

/// <summary>ランキングユーザーデータ(UserRankData)</summary>
[System.Serializable]
public class SSvRankUserData
{
	/// <summary>
	/// Ties this user's standing to an event through the same event_id key as SSvEventData.
	/// </summary>
	public int event_id;           //イベントID
	/// <summary>
	/// Int user ID under the same field name uid as SSvRankData.
	/// </summary>
	public int uid;                //ユーザーID
	/// <summary>
	/// Character species ID shown for this user.
	/// </summary>
	public int std_id;             //キャラID
	/// <summary>
	/// Points as an int, with the same 32-bit limit as SSvRankData.point.
	/// </summary>
	public int point;              //獲得ポイント
	/// <summary>
	/// Named rank here but ranking in SSvRankData; code copying between the two must map the names
	/// by hand.
	/// </summary>
	public int rank;               //順位
	/// <summary>
	/// Upcoming reward rows as SSvRankRewardData; the array may be empty or null.
	/// </summary>
	public SSvRankRewardData[] next_reward; //次のランキング報酬
}

/// <summary>次のランキング報酬</summary>
[System.Serializable]
public class SSvRankRewardData
{
	/// <summary>
	/// Row ID of one reward tier.
	/// </summary>
	public int id;
	/// <summary>
	/// Event key shared with SSvEventData.event_id.
	/// </summary>
	public int event_id;
	/// <summary>
	/// One end of the rank range this tier covers; the class does not check it against
	/// reward_range_bottom, so do not assume which is numerically smaller without looking at the
	/// data.
	/// </summary>
	public int reward_range_top;
	/// <summary>
	/// Other end of the range begun by reward_range_top.
	/// </summary>
	public int reward_range_bottom;
	/// <summary>
	/// Reward kind as an int; together with reward_id it names the reward.
	/// </summary>
	public int reward_type;
	/// <summary>
	/// ID of the reward within its kind.
	/// </summary>
	public int reward_id;
	/// <summary>
	/// Display name carried with the row itself.
	/// </summary>
	public string reward_name;
	/// <summary>
	/// Quantity of the reward.
	/// </summary>
	public int num;
}

//==========================================
//SSvPlayerData
//==========================================
/// <summary>拡張上限データ</summary>
[System.Serializable]
public class SSvExtendLimit
{
	/// <summary>花壇のスペース上限</summary>
	public int value;
	/// <summary>必要アイテムのstdid</summary>
	public int cost_std_id;
	/// <summary>必要な数</summary>
	public int cost_value;
}

//==========================================
//ゴースト
//==========================================
/// <summary>フレンド情報</summary>
[System.Serializable]
public class SSvFriendData
{
	/// <summary>ユーザーID</summary>
	public int id;
	/// <summary>総合力</summary>
	public int actor_score;
	/// <summary>名前</summary>
	public string name;
	/// <summary>レベル</summary>
	public int level;
	/// <summary>メッセージ</summary>
	public string message;
	/// <summary>フレンド状態</summary>
	public int stat;
	/// <summary>送信日時 タイムスタンプ型</summary>
	public long time;
	/// <summary>表示するカードの種ID</summary>
	public int icon_stdid;
	//ASTER
	public int is_art;
}

/// <summary>ゴースト情報リスト</summary>
[System.Serializable]
public class SSvPlayerGhost
{
	/// <summary>ゴースト情報リスト型</summary>
	public SSvFriendData[] players;
	/// <summary>掲載条件が達成されているとき</summary>
	public string ghost_pt_msg;
}

//==========================================
//ガチャ系
//==========================================
/// <summary>ガチャバナー</summary>
[System.Serializable]
public class SSvGachaBanner
{
	/// <summary>ガチャID</summary>
	public int gacha_id;
	/// <summary>優先度</summary>
	public int priority;
	/// <summary>通貨種別</summary>
	public int cost_type;
	/// <summary>通貨種別(通常通貨の場合)</summary>
	public int cost_stdid;
	/// <summary>通貨数(通常通貨の場合)</summary>
	public int cost_value;
	/// <summary>期間限定アイテムの通貨種別</summary>
	public int[] disp_cost_type;
	/// <summary>期間限定アイテムのギフト</summary>
	public int[] disp_cost_stdid;
	/// <summary>期間限定アイテムの数</summary>
	public int[] disp_cost_value;
	/// <summary>表示枚数</summary>
	public int num;
	/// <summary>Noahバナーかどうか</summary>
	public int is_noah;
	/// <summary>バナー用画像1</summary>
	public string banner_image1;
	/// <summary>バナー用画像2</summary>
	public string banner_image2;
	/// <summary>ガチャ名</summary>
	public string title;
	/// <summary>通貨名</summary>
	public string cost_name;
	/// <summary>ガチャ説明</summary>
	public string info;
	/// <summary>ガチャキャラ演出用のリスト</summary>
	public SSvGachaPromote[] promotes;
	/// <summary>ラインナップ表示フラグ</summary>
	public int display_lineup;
	/// <summary>連打失敗制限回数</summary>
	public int continu_num;
	/// <summary>カテゴリタイプ</summary>
	public int category_type;
	/// <summary>カテゴリ種別</summary>
	public int category_kind;
	/// <summary>カテゴリのID</summary>
	public int category_id;
	/// <summary>バルーンで表示するネタ</summary>
	public string balloon;
	/// <summary>期限表示の有無(0:自動判定 1:表示 -1:非表示)</summary>
	public int show_end_time;
	/// <summary>有効期間開始</summary>
	public long effective_from;
	/// <summary>有効期間終了</summary>
	public long effective_to;
}

/// <summary>ガチャ演出用情報</summary>
[System.Serializable]
public class SSvGachaPromote
{
	/// <summary>種ID</summary>
	public int id;
	/// <summary>デモシアターAssetBundle名</summary>
	public string bundle_name;
	/// <summary>武器SID</summary>
	public int weapon_sid;
	/// <summary>兜SID</summary>
	public int helmet_sid;
	/// <summary>鎧SID</summary>
	public int armor_sid;
	/// <summary>画像を表示する時間</summary>
	public int view_time;
}

/// <summary>ガチャ演出設定(GameDataBasic)</summary>
[System.Serializable]
public class SSvGachaEffect
{
	/// <summary>再生時間</summary>
	public int time;
	/// <summary>effect_type</summary>
	public int type;
	/// <summary>エフェクトファイル名</summary>
	public string file;

	/// <summary>
	/// Single SSvRewardData attached to this effect entry; the class is a reference type, so this
	/// field can be null.
	/// </summary>
	public SSvRewardData reward;
}

//==========================================
//SSvBattle
//==========================================
/// <summary>スキルパラメータ</summary>
[System.Serializable]
public class SSvSkill
{
	/// <summary>
	/// Skill ID; the text field below is commented as a new skill ID, so each skill carries two
	/// ID-like ints and lookups must pick which one they key on.
	/// </summary>
	public int id;
	/// <summary>スキル名</summary>
	public string name;
	/// <summary>スキル説明</summary>
	public string info;
	/// <summary>スキルアイコン</summary>
	public int icon;
	/// <summary>エフェクトID1</summary>
	public int effect;
	/// <summary>エフェクトID2</summary>
	public int effect2;
	/// <summary>エフェクトID3</summary>
	public int effect3;
	/// <summary>新SkillId</summary>
	public int text;
	/// <summary>スキル属性</summary>
	public int attr;
	/// <summary>スキル攻撃倍率</summary>
	public int power;
	/// <summary>スキル再使用時間</summary>
	public int recast;
	/// <summary>スキル対象</summary>
	public int type;
	/// <summary>判定距離</summary>
	public float range;
	/// <summary>スキル発生位置offset</summary>
	public float offset;
	/// <summary>スキル判定角度</summary>
	public float angle;
	/// <summary>スキル発動ディレイ</summary>
	public float delay;
	/// <summary>補正データ</summary>
	public float data;
	/// <summary>補正データ2</summary>
	public float data2;
	/// <summary>
	/// Third correction float after data and data2, with no fixed meaning in this class.
	/// </summary>
	public float data3;
	/// <summary>発動状態</summary>
	public int status;
	/// <summary>状態発動確率</summary>
	public float st_rate;
	/// <summary>状態持続時間</summary>
	public float st_time;
	/// <summary>状態効果量</summary>
	public float st_data;
	/// <summary>攻撃ID</summary>
	public int attack;
	/// <summary>防御度無視可能</summary>
	public int penetrable;
	/// <summary>ビジュアルディレイ</summary>
	public int vdelay;
	/// <summary>プロジェクトファイル</summary>
	public string vfile;
}

/// <summary>アタック</summary>
[System.Serializable]
public class SSvSkillAttack
{
	/// <summary>アタックID</summary>
	public int id;
	/// <summary>モーション名</summary>
	public string anim;
	/// <summary>攻撃倍率</summary>
	public float power;
	/// <summary>判定時間</summary>
	public float[] hit_time;
	/// <summary>モーション速度</summary>
	public float speed;
	/// <summary>移動時間</summary>
	public float move_time;
	/// <summary>移動タイプ</summary>
	public int move_type;
	/// <summary>削りデータ</summary>
	public int force;
	/// <summary>コリジョン発生状態</summary>
	public int col_state;
	/// <summary>コリジョン縮尺(ローカルスケール)</summary>
	public float[] col_scale;
	/// <summary>エフェクト</summary>
	public int effect;
	/// <summary>エフェクト原点</summary>
	public string origin;
	/// <summary>エフェクト再生遅延</summary>
	public float delay;
	/// <summary>連続モーション名0</summary>
	public string anim0;
	/// <summary>連続モーション持続時間</summary>
	public float time0;
	/// <summary>エフェクト再生間隔</summary>
	public int effect0;
	/// <summary>エフェクト原点0</summary>
	public string origin0;
	/// <summary>エフェクト再生遅延0</summary>
	public float delay0;
	/// <summary>連続モーション名1</summary>
	public string anim1;
	/// <summary>連続モーション持続時間1</summary>
	public float time1;
	/// <summary>エフェクト再生間隔1</summary>
	public int effect1;
	/// <summary>エフェクト原点1</summary>
	public string origin1;
	/// <summary>エフェクト再生遅延1</summary>
	public float delay1;
	/// <summary>カメラコントロール</summary>
	public float[] camera;
}

//==========================================
//SSvSeries.cs
//==========================================
/// <summary>アドオン</summary>
[System.Serializable]
public class SSvAddon
{
	/// <summary>
	/// Addon master ID named std_id here, while SSvAddonType and SSvAddonParam name theirs id.
	/// </summary>
	public int std_id;
	/// <summary>アドオン名</summary>
	public string name;
	/// <summary>付与対象</summary>
	public string tgt;
	/// <summary>アドオンタイプ</summary>
	public int type;
	/// <summary>レアリティ</summary>
	public int rarity;
	/// <summary>基準値</summary>
	public int power;
	/// <summary>オン/オフ</summary>
	public int _switch;
}
/// <summary>アドオン</summary>
[System.Serializable]
public class SSvAddonType
{
	/// <summary>アドオン_ID</summary>
	public int id;
	/// <summary>アドオン名</summary>
	public string detail;
	/// <summary>対象テクスチャ</summary>
	public string tex;
}

/// <summary>武器 パラメータ補正</summary>
[System.Serializable]
public class SSvAddonParam
{
	/// <summary>
	/// Addon key; SSvAbility.addon holds arrays of these.
	/// </summary>
	public int id;
	/// <summary>
	/// Int power amount paired with the id above.
	/// </summary>
	public int pow;
}

/// <summary>エンチャント素材</summary>
[System.Serializable]
public class SSvAddonSwitch
{
	/// <summary>
	/// Row ID for one enchant material set.
	/// </summary>
	public int id;
	/// <summary>
	/// The six stone counts are separate fields rather than an array, so code that walks them must
	/// name stone0 to stone5 one by one.
	/// </summary>
	public int stone0;
	/// <summary>
	/// Second stone count; 0 on a new instance.
	/// </summary>
	public int stone1;
	public int stone2;
	public int stone3;
	public int stone4;
	/// <summary>
	/// Last of the six stone fields; a seventh would need a new field and a matching data key.
	/// </summary>
	public int stone5;
	/// <summary>
	/// Price stored beside the stones as an int.
	/// </summary>
	public int price;
}

/// <summary>効果的な組み合わせ</summary>
[System.Serializable]
public class SSvEquipSeries
{
	///<summary>武器装備combinations</summary>
	public int std_id;
	///<summary>効果名称</summary>
	public string name;
	///<summary>2枚斬り補正効果</summary>
	public SSvEquipSeriesParam[] lv2;
	///<summary>3枚斬り補正効果</summary>
	public SSvEquipSeriesParam[] lv3;
	///<summary>4枚斬り補正効果</summary>
	public SSvEquipSeriesParam[] lv4;
	///<summary>5枚斬り補正効果</summary>
	public SSvEquipSeriesParam[] lv5;
}

/// <summary>
/// Element type of SSvEquipSeries lv2 to lv5, each entry pairing an addon id with a power
/// correction.
/// </summary>
[System.Serializable]
public class SSvEquipSeriesParam
{
	/// <summary>アドオン_ID</summary>
	public int id;
	/// <summary>攻撃力補正</summary>
	public int power;
}

/// <summary>
/// Effect record holding a file with a duration, plus a sound ID and delay; type is a flag field
/// whose values this class does not define.
/// </summary>
[System.Serializable]
public class SSvEffectParam
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>名前</summary>
	public string name;
	/// <summary>ファイル名</summary>
	public string file;
	/// <summary>持続時間</summary>
	public float time;
	/// <summary>SE再生id</summary>
	public int se_id;
	/// <summary>SE再生delay</summary>
	public float se_delay;
	/// <summary>拡張用</summary>
	public string script;
	/// <summary>種別フラグ</summary>
	public int type;
}

/// <summary>
/// Loading hint made of an id, a title, a message and an image file name.
/// </summary>
[System.Serializable]
public class SSvLoadingTip
{
	/// <summary>ローディングヒントID</summary>
	public int id;
	/// <summary>ローディングヒントタイトル</summary>
	public string title;
	/// <summary>ローディングヒントメッセージ内容</summary>
	public string message;
	/// <summary>ローディング時ファイル</summary>
	public string image_file;
}

//==========================================
//SSvCombo
//==========================================
/// <summary>Key185001 player_combo用</summary>
[System.Serializable]
public class SSvPlayerCombo
{
	/// <summary>コンボの種類</summary>
	public int type;
	/// <summary>1：片手剣 2：大剣 3：槍 4：弓</summary>
	public SSvPlayerAttack[] combo;
	/// <summary>通常コンボ</summary>
	public string[] common;
}

/// <summary>コンボ情報</summary>
[System.Serializable]
public class SSvPlayerAttack
{
	/// <summary>攻撃アニメーション</summary>
	public string anim;
	/// <summary>攻撃力</summary>
	public float power;
	/// <summary>ジャスト回避成功時の攻撃力</summary>
	public float just_power;
	/// <summary>当たり判定</summary>
	public int collision;
	/// <summary>当たり判定発生時間</summary>
	public float[] hit_time;
	/// <summary>ブレンディング時間</summary>
	public float blend_time;
	/// <summary>ジャスト回避を成功とする時間</summary>
	public float just_time;
	/// <summary>ジャスト回避可能時間</summary>
	public float just_span;
	/// <summary>コンボ最終入力受付時間</summary>
	public float combo_span;
}

//==========================================
//SSvEnemyData
//==========================================
/// <summary>敵モブデータ構造体</summary>
[System.Serializable]
public class SSvEnemy
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>属性</summary>
	public int attr;
	/// <summary>データ名（モデル）</summary>
	public string data;
	/// <summary>スケール(大きさ)</summary>
	public float scale;
	/// <summary>行動モード</summary>
	public int ai;
	/// <summary>攻撃パターン(抽選方法)</summary>
	public int attack_select;
	/// <summary>HP</summary>
	public int hp;
	/// <summary>移動速度</summary>
	public float move;
	/// <summary>旋回速度</summary>
	public float turn;
	/// <summary>攻撃距離</summary>
	public float distance;
	/// <summary>初期攻撃距離</summary>
	public float start_dist;
	/// <summary>怯み</summary>
	public int yoroke;
	/// <summary>ヘイト</summary>
	public int hate;
	/// <summary>ダウン値</summary>
	public int down_damage;
	/// <summary>転倒時間</summary>
	public float down_time;
	/// <summary>硬直時間</summary>
	public float damage_time;
	/// <summary>カウンター発動可能な最大フレーム</summary>
	public float counter;
	/// <summary>ガードモーションを選択するための腕力</summary>
	public int guard_lv;
	/// <summary>ファイアモーションを選択するための腕力</summary>
	public int fire_lv;
	/// <summary>歩行アニメーション</summary>
	public string anim_walk;
	/// <summary>ガードアニメーション</summary>
	public string anim_guard;
	/// <summary>ダメージアニメーション</summary>
	public string anim_damaged;
	/// <summary>死亡アニメーション</summary>
	public string anim_dead;
	/// <summary>コライダー縮尺</summary>
	public SSvVec3 collider_size;
	/// <summary>コライダーセンター(Z値)</summary>
	public float collider_center_z;
	/// <summary>モデルオフセットY値</summary>
	public float model_offset_y;
	/// <summary>物理防御力</summary>
	public int def;
	/// <summary>魔法防御力</summary>
	public int mdef;
	/// <summary>物理防御(剣)</summary>
	public float def_sword;
	/// <summary>物理防御(斧)</summary>
	public float def_hammer;
	/// <summary>物理防御(槍)</summary>
	public float def_stick;
	/// <summary>ストッパシールド</summary>
	public float shield;
	/// <summary>ストッパ魔法シールド</summary>
	public float mshield;
	/// <summary>無属性固定</summary>
	public int fix_d;
	/// <summary>弱点属性</summary>
	public int attw;
	/// <summary>耐性属性</summary>
	public int atts;
	/// <summary>無属性攻撃有効度</summary>
	public float attnc;
	/// <summary>弱点攻撃有効度</summary>
	public float attwc;
	/// <summary>耐性攻撃有効度</summary>
	public float attsc;
	/// <summary>気絶発生率</summary>
	public float stiff_rate;
	/// <summary>気絶持続時間</summary>
	public float stiff_time;
	/// <summary>毒発生率</summary>
	public float poison_rate;
	/// <summary>毒時間</summary>
	public float poison_time;
	/// <summary>ボス判定</summary>
	public int boss;
	/// <summary>徘徊半径</summary>
	public float wander;
	/// <summary>索敵角度</summary>
	public int find_angle;
	/// <summary>見失う時間</summary>
	public float miss_time;
	/// <summary>反撃タイプ</summary>
	public int counter_prob;
	/// <summary>待機アニメーション</summary>
	public string anim_idle;
	/// <summary>索敵アニメーション</summary>
	public string anim_find;
	/// <summary>倒れアニメーション</summary>
	public string anim_down;
	/// <summary>気絶アニメーション</summary>
	public string anim_stiff;
	/// <summary>HPバー位置</summary>
	public float hpb_vpos;
	/// <summary>スキルダウン値</summary>
	public float skill_down_rate;
	/// <summary>移動アニメーション補正</summary>
	public float move_anim_distance;
	/// <summary>死亡時の叫び声</summary>
	public string death_cry;
	/// <summary>サウンド遅延</summary>
	public int sound_delay;
	/// <summary>ストッパ行動ID</summary>
	public int __ai;
	/// <summary>ヘイト増加率</summary>
	public int __de;
	/// <summary>拡張用</summary>
	public string extention_word00;
	/// <summary>
	/// Second extension string after extention_word00; both are plain strings with no parsing here.
	/// </summary>
	public string extention_word01;
	/// <summary>音声命令</summary>
	public string command;
	/// <summary>被操作可能か</summary>
	public int is_ability;
}

/// <summary>敵攻撃データ構造体</summary>
[System.Serializable]
public class SSvEnemyAttack
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>ネクストID</summary>
	public int next_id;
	/// <summary>HP値</summary>
	public int hp;
	/// <summary>攻撃スタイル</summary>
	public int style;
	/// <summary>ヘイト無視フラグ</summary>
	public int nocoli;
	/// <summary>攻撃モーション</summary>
	public string anime;
	/// <summary>プル移動</summary>
	public string pre_anim;
	/// <summary>プルタイム</summary>
	public float pre_time;
	/// <summary>スティフアニメーション</summary>
	public string stiff_anim;
	/// <summary>スティフタイム</summary>
	public float stiff_time;
	/// <summary>行動間隔</summary>
	public float interval;
	/// <summary>水平最大距離</summary>
	public float distance;
	/// <summary>水平最短距離</summary>
	public float dist_near;
	/// <summary>攻撃力</summary>
	public int power;
	/// <summary>魔法攻撃力</summary>
	public int mpower;
	/// <summary>攻撃力比率</summary>
	public float rpower;
	/// <summary>状態異常</summary>
	public int status;
	/// <summary>抽選比率</summary>
	public int stat_rate;
	/// <summary>攻撃種別</summary>
	public int type;
	/// <summary>属性</summary>
	public int attribute;
	/// <summary>エフェクト</summary>
	public SSvEnemyAttackEffect[] __effect;
	/// <summary>攻撃判定タイミング</summary>
	public float[] time;
	/// <summary>コリジョン情報</summary>
	public int[] collision;
	/// <summary>拡張用</summary>
	public string special;
	/// <summary>投擲速度</summary>
	public float b_speed;
	/// <summary>ホーミング値</summary>
	public float b_homing;
	/// <summary>初速度</summary>
	public float b_vy;
	/// <summary>重力加速度</summary>
	public float b_ay;
	/// <summary>撃ち出し数</summary>
	public int b_num;
	/// <summary>撃ち出し角度</summary>
	public int b_ang;
	/// <summary>シールドフラグ</summary>
	public int __g;
	/// <summary>防御貫通フラグ</summary>
	public int penetrable;
}

/// <summary>攻撃エフェクト情報</summary>
[System.Serializable]
public class SSvEnemyAttackEffect
{
	/// <summary>遅延時間</summary>
	public float delay;
	/// <summary>ボーン名</summary>
	public string origin;
	/// <summary>エフェクト</summary>
	public int __e;
}

//==========================================
//SSvCharaEditArgs.cs
//==========================================

/// <summary>キャラクター編集 部品構造体</summary>
[System.Serializable]
public class SSvActorParts
{
	/// <summary>初期装備</summary>
	public string[] init_model;
	/// <summary>男性顔</summary>
	public int[] male_face;
	/// <summary>女性顔</summary>
	public int[] female_face;
	/// <summary>男性髪型</summary>
	public int[] male_hair;
	/// <summary>女性髪型</summary>
	public int[] female_hair;
}

//==========================================
//SSvMissionOperation
//==========================================
/// <summary>ミッション報酬表示</summary>
[System.Serializable]
public class SSvRewardData
{
	/// <summary>種別</summary>
	public int type;
	/// <summary>ミッション報酬名称</summary>
	public string name;
	/// <summary>ミッション報酬std_id</summary>
	public int std_id;
	/// <summary>数量</summary>
	public int num;

	/// <summary>
	/// Item details as an SSvItemData; a class reference, so it can be null.
	/// </summary>
	public SSvItemData item;
	
	/// <summary>
	/// Cards granted by this reward as full SSvCardData records; the array may be empty or null.
	/// </summary>
	public SSvCardData[] card_list;
	/// <summary>新規獲得フラグ</summary>
	public int is_new = 0;
	/// <summary>プレゼントボックスに入ったか</summary>
	public int is_in_present_box = 0;

	/// <summary>
	/// Int flag next to the model fields; which values switch them on is not defined in this class.
	/// </summary>
	public int model_flag;
	/// <summary>
	/// First model file name, paired by its number with tex1.
	/// </summary>
	public string model1;
	/// <summary>
	/// Texture that goes with model1.
	/// </summary>
	public string tex1;
	/// <summary>
	/// Second model file name, paired with tex2.
	/// </summary>
	public string model2;
	/// <summary>
	/// Texture that goes with model2.
	/// </summary>
	public string tex2;
}

//==========================================
//UIModuleViewPlayerTrain
//==========================================
[System.Serializable]
public class SSvTrainGrowFunc
{
	/// <summary>成長タイプ</summary>
	public int type;
	/// <summary>成長確率</summary>
	public int[] rate;
	/// <summary>獲得経験値</summary>
	public int[] exp;
	/// <summary>消費分ゴールド</summary>
	public int[] price;
}


//==========================================
//チュートリアル系
//==========================================

/// <summary>アクションチュートリアル</summary>
[System.Serializable]
public class SSvActTutorial
{
	/// <summary>チュートリアルタイプ</summary>
	public int type;
	/// <summary>
	/// Tutorial title string.
	/// </summary>
	public string title;
	/// <summary>
	/// Body text shown with the title.
	/// </summary>
	public string info;
	/// <summary>アクションルールアイコン</summary>
	public string image;
}

/// <summary>シーケンシャルチュートリアル</summary>
[System.Serializable]
public class SSvSeqTutorial
{
	/// <summary>チュートリアルタイプ</summary>
	public int type;
	/// <summary>スタート条件</summary>
	public SSvStartState[] start;
	/// <summary>優先度</summary>
	public int priority;
	/// <summary>タイトル</summary>
	public string title;
	/// <summary>説明分</summary>
	public string content;
	/// <summary>モーダルに表示する画像ファイル名</summary>
	public string image;
	/// <summary>（モーダル判定のときに）要素にフォーカスするか</summary>
	public int focus;
	/// <summary>フラグ</summary>
	public int flag;
	/// <summary>チュートリアルが何ステップあるか</summary>
	public int max_step;
	/// <summary>解放権限</summary>
	public int open;
	/// <summary>キーミッション到達STEP</summary>
	public int key_mission_step;
}

/// <summary>チュートリアルのスタート条件</summary>
[System.Serializable]
public class SSvStartState
{
	/// <summary>条件タイプ</summary>
	public int type;
	/// <summary>対象のstdid</summary>
	public int stdid;
	/// <summary>数</summary>
	public int num;
}

//==========================================
//ナビキャラクターチュートリアル
//==========================================

/// <summary>ナビキャラチュートリアル</summary>
[System.Serializable]
public class SSvNaviChara
{
	/// <summary>チュートリアルのタイプ</summary>
	public int type;
	/// <summary>ナビキャラのファイル名</summary>
	public string file_chara;
	/// <summary>音声の再生幅（ミリ秒）</summary>
	public int voice_time;
	/// <summary>ナビキャラチュートリアルメッセージ</summary>
	public SSvNaviCharaMessage[] messages;
}

/// <summary>ナビキャラチュートリアルメッセージ</summary>
[System.Serializable]
public class SSvNaviCharaMessage
{
	/// <summary>ナビキャラがメッセージを発動するトリガー</summary>
	public int event_id;
	/// <summary>ナビキャラが吹き出しに表示するメッセージ</summary>
	public string message;
	/// <summary>ナビキャラが発動したときに再生するボイス音声のファイル名</summary>
	public string file_voice;
}

/// <summary>警告ウィンドウデータ</summary>
[System.Serializable]
public class SSvCommonWindowData
{
	/// <summary>
	/// Int mode; the class gives no list of allowed values.
	/// </summary>
	public int mode;
	/// <summary>
	/// Type is a string here, unlike the int type fields on most other classes in this file.
	/// </summary>
	public string type;
	/// <summary>
	/// Heading text.
	/// </summary>
	public string head_str;
	/// <summary>
	/// Body text.
	/// </summary>
	public string body_str;
	/// <summary>
	/// Label for the first button.
	/// </summary>
	public string btn1_str;
	/// <summary>
	/// Label for the second button; may be empty.
	/// </summary>
	public string btn2_str;
	/// <summary>
	/// First URL, numbered like btn1_str; the class does not itself link the two.
	/// </summary>
	public string url1;
	/// <summary>
	/// Second URL, numbered like btn2_str.
	/// </summary>
	public string url2;
}


//==========================================
//ShopManifest
//==========================================
/// <summary>テキスト情報】テキストデータ</summary>
[System.Serializable]
public class SSvText
{
	/// <summary>
	/// Numeric text ID.
	/// </summary>
	public int id;
	/// <summary>
	/// String key held next to the numeric id, so one text carries two identifiers.
	/// </summary>
	public string key;
	/// <summary>
	/// The text itself.
	/// </summary>
	public string text;
}

/// <summary>ゲームパラメータ</summary>
[System.Serializable]
public class SSvGameParam
{
	//キーID
	public int key;
	//値
	public float value;
}

/// <summary>レベルとスタミナの関係情報</summary>
[System.Serializable]
public class SSvPlayerRank
{
	//プレイヤーのランク（レベルのようなもの）
	public int rank;
	//次の階級に上がるための経験値
	public int exp;
	//ランクごとのスタミナポイントMAX
	public int stp;
	//消費コスト
	public int cost;
	//HP
	public int hp;
	//サポートスロット数
	public int sslot;
	//レベルアップテキスト
	public string lvup;
}

/// <summary>工房で制作できるアイテムリストのGameData</summary>
[System.Serializable]
public class SSvGameDataFactoryItem
{
	/// <summary>
	/// Master ID of the item this entry produces.
	/// </summary>
	public int std_id;
	/// <summary>
	/// Quantity for this entry.
	/// </summary>
	public int num;
	/// <summary>
	/// Stored as an int even though its comment names the kinds; only the number reaches the field.
	/// </summary>
	public int type;         //[ptr:ITEM/MONEY/CP/CARD/ARTIFACT/TICKET]
	/// <summary>
	/// Display name.
	/// </summary>
	public string name;
	/// <summary>
	/// Description text.
	/// </summary>
	public string info;
	/// <summary>
	/// Three level fields follow; the class does not check their order, so an unlock level above
	/// the close level can be stored.
	/// </summary>
	public int unlock_lv;//解放レベル
	/// <summary>
	/// Second of the three level thresholds, also an int.
	/// </summary>
	public int build_lv;//建築レベル
	/// <summary>
	/// Third level threshold.
	/// </summary>
	public int close_lv;//終了レベル
	/// <summary>
	/// Ordering value; whether a higher number sorts first is not fixed here.
	/// </summary>
	public int priority;//優先度
	/// <summary>
	/// SSvGameDataRecipeData with time, price and the mat_ids and mat_nums arrays, whose lengths
	/// are not checked against each other.
	/// </summary>
	public SSvGameDataRecipeData recipe;
}

//==========================================
//SSvGame系
//==========================================
/// <summary>宝箱アイコンの表示データ</summary>
[System.Serializable]
public class SSvTreasureBoxIcon
{
	/// <summary>
	/// Effect ID this icon entry belongs to.
	/// </summary>
	public int effect_id;
	/// <summary>
	/// Icon as an int ID.
	/// </summary>
	public int icon;
	/// <summary>
	/// Icon as a name string beside the int icon, so either form can be read.
	/// </summary>
	public string icon_name;
}

/// <summary>ショップマニフェストタグ</summary>
[System.Serializable]
public class SSvShopType
{
	//TAGID
	public int type;
	//ナビ表示
	public int navi;
	//ボタン上に表示する文言
	public string button;
	//どのイベントの情報か
	public int event_id;
}

/// <summary>即時回復魔法の種類</summary>
[System.Serializable]
public class SSvCpImmediate
{
	/// <summary>
	/// Recovery type as an int.
	/// </summary>
	public int type;
	/// <summary>
	/// Amount for that type.
	/// </summary>
	public int value;
}

/// <summary>その他】ShopManifest>SsvDef</summary>
[System.Serializable]
public class SSvSvDef
{
	/// <summary>毎分回復するスタミナ量</summary>
	public int stp_heal_sec;
	/// <summary>カードpresentBOX上限</summary>
	public int card_limit_max;
	/// <summary>presentBOX増加数/enhance</summary>
	public int card_limit_add;
	/// <summary>フレンド上限</summary>
	public int friend_limit_max;
	/// <summary>フレンド上限増加分</summary>
	public int friend_limit_add;
	/// <summary>花言葉編集に必要なフロル量</summary>
	public int chara_edit_flora;
}

/// <summary>ステージの軸モデル情報</summary>
[System.Serializable]
public class SSvStageModel
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>軸モデルpathファイル名</summary>
	public string model;
	/// <summary>ミニマップ画像のpathファイル名</summary>
	public string minimap;
	/// <summary>ライトプローブのプリセットファイル名</summary>
	public float light_probes;
	/// <summary>環境音の乗ったファイル名</summary>
	public string env_sound;
}

/// <summary>トップ画面下部バナー</summary>
[System.Serializable]
public class SSvGameDataHomeBanner
{
	/// <summary>
	/// Banner image file name.
	/// </summary>
	public string file;
	/// <summary>
	/// A third timestamp beside the from/to window.
	/// </summary>
	public long time;
	/// <summary>
	/// Start of the display window as a long timestamp.
	/// </summary>
	public long from;
	/// <summary>
	/// End of the window; from later than to is not rejected here.
	/// </summary>
	public long to;
	/// <summary>
	/// Action code; the same action/action_value pair appears on SSvMaterialLocality and
	/// SSvPlayerDataPubInfo.
	/// </summary>
	public int action;
	/// <summary>
	/// Parameter for the action, kept as a string so one field can hold either a number or text.
	/// </summary>
	public string action_value;
}

/// <summary>メニュー項目</summary>
[System.Serializable]
public class SSvMenuInfo
{
	/// <summary>
	/// Menu item ID.
	/// </summary>
	public int id;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int enable_flag;
}

/// <summary>宝箱</summary>
[System.Serializable]
public class SSvTreasureBox
{
	/// <summary>
	/// Treasure box ID.
	/// </summary>
	public int id;
	/// <summary>
	/// Display name.
	/// </summary>
	public string name;
}

/// <summary>敵モデル情報構造体</summary>
[System.Serializable]
public class SSvEnemyModel
{
	/// <summary>
	/// Enemy model ID; the data and scale fields below share names with those on SSvEnemy.
	/// </summary>
	public int id;
	/// <summary>名前</summary>
	public string name;
	/// <summary>データ名(モデル)</summary>
	public string data;
	/// <summary>スケール(大きさ)</summary>
	public float scale;
}

/// <summary>アドオンシリーズのアドオン情報</summary>
[System.Serializable]
public class SSvAbility
{
	/// <summary>ID</summary>
	public int id;
	/// <summary>アドオン名</summary>
	public string name;
	/// <summary>アドオン説明</summary>
	public string info;
	/// <summary>
	/// Addon parameters as SSvAddonParam id/pow pairs; the array may be empty or null.
	/// </summary>
	public SSvAddonParam[] addon;
}

/// <summary>
/// Generic pair of an int k and a string v; nothing enforces unique keys, so a list of these can
/// hold duplicates.
/// </summary>
[System.Serializable]
public class SSvBaseData
{
	/// <summary>キー</summary>
	public int k;
	/// <summary>バリュー</summary>
	public string v;
}

//==========================================
//SSvGuild/SsvGuildMember
//==========================================
[System.Serializable]
public class SSvGuildData
{
	/// <summary>
	/// Guild key as a long, the same type used for guild_id on SSvGuildUserData and
	/// SSvGuildInviteData.
	/// </summary>
	public long guild_id;
	/// <summary>
	/// Guild name.
	/// </summary>
	public string guild_name;
	/// <summary>
	/// Guild comment text.
	/// </summary>
	public string guild_comment;
	/// <summary>
	/// Leader ID as a long, whereas user IDs elsewhere, such as SSvGuildUserData.user_id, are ints.
	/// </summary>
	public long leader_id;
	/// <summary>
	/// Level as an int.
	/// </summary>
	public int guild_level;
	/// <summary>
	/// Points as a long, the same type as SSvGuildUserData.guild_point.
	/// </summary>
	public long guild_point;
	/// <summary>
	/// Board ID as a long.
	/// </summary>
	public long bbs_id;
	/// <summary>
	/// Member count as an int.
	/// </summary>
	public int member_num;
	/// <summary>
	/// Int flag whose values are not defined here.
	/// </summary>
	public int permit_flg;
	/// <summary>
	/// Read as an int code; a value outside the commented list is not rejected.
	/// </summary>
	public int guild_style;     //ギルドタイプ・・・0:新規歓迎, 1:承認制, 2:親愛度申請, 3:スピリッツ申請, 4:初心者歓迎
	/// <summary>
	/// Int time value with no unit stated.
	/// </summary>
	public int active_time;
	/// <summary>
	/// Int recruitment value.
	/// </summary>
	public int exp_recruit;
	/// <summary>
	/// Stored as a long like the other timestamps.
	/// </summary>
	public long create_time;//タイムスタンプ(タイムゾーンサーバー時刻)
}

[System.Serializable]
public class SSvGuildUserData
{
	/// <summary>
	/// Row ID of this membership as a long.
	/// </summary>
	public long guild_user_id;
	/// <summary>
	/// User ID as an int, a different width from the long guild IDs beside it.
	/// </summary>
	public int user_id;
	/// <summary>
	/// Guild this row belongs to, matching SSvGuildData.guild_id.
	/// </summary>
	public long guild_id;
	/// <summary>
	/// This member's points as a long.
	/// </summary>
	public long guild_point;
	/// <summary>
	/// Last access timestamp as a long.
	/// </summary>
	public long last_access_time;//タイムスタンプ
	/// <summary>
	/// Row creation timestamp as a long.
	/// </summary>
	public long create_time;//タイムスタンプ
}

[System.Serializable]
public class SSvGuildMemberData
{
	/// <summary>
	/// Membership row for this member.
	/// </summary>
	public SSvGuildUserData guild_user_data;
	/// <summary>
	/// Profile data reused from SSvFriendData.
	/// </summary>
	public SSvFriendData prof_data;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_leader;   //ギルドマスターかどうかのフラグ
	/// <summary>
	/// Int flag, also 0 by default.
	/// </summary>
	public int use_yell;    //クエスト勧誘中かどうか
}

[System.Serializable]
public class SSvGuildDropData
{
	/// <summary>
	/// Reward box entries; the array may be empty or null.
	/// </summary>
	public SSvQuestRewardBox[] reward_box_list; //宝箱ドロップリスト
	/// <summary>
	/// Orb level-up entries.
	/// </summary>
	public SSvOrbLvup[] orb_lv;                 //オーブレベルアップ情報リスト
	/// <summary>
	/// Removed orb IDs as longs; a null list and an empty one should both be handled.
	/// </summary>
	public long[] orb_del;                        //消滅したオーブIDリスト;
}

[System.Serializable]
public class SSvGuildInviteData
{
	/// <summary>
	/// Invitation ID as a long.
	/// </summary>
	public long invite_id;
	/// <summary>
	/// Guild the invitation is for.
	/// </summary>
	public long guild_id;
	/// <summary>
	/// Int user ID of one party to the invitation.
	/// </summary>
	public int user_id;
	/// <summary>
	/// Int user ID of the other party.
	/// </summary>
	public int invite_user_id;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_leader;//ギルドマスターからの招待か？
	/// <summary>
	/// Creation timestamp as a long.
	/// </summary>
	public long create_time;

	/// <summary>
	/// Guild details nested in the invitation, so one record carries both; may be null.
	/// </summary>
	public SSvGuildData guild_data;
	/// <summary>
	/// Profile details nested the same way.
	/// </summary>
	public SSvFriendData prof_data;
}

[System.Serializable]
public class SSvGuildJoinApplyData
{
	/// <summary>
	/// Application ID as a long.
	/// </summary>
	public long apply_id;
	/// <summary>
	/// Applicant's int user ID.
	/// </summary>
	public int user_id;
	/// <summary>
	/// Guild applied to, as a long.
	/// </summary>
	public long guild_id;
	/// <summary>
	/// Creation timestamp as a long.
	/// </summary>
	public long create_time;//タイムスタンプ

	/// <summary>
	/// Guild details carried with the application.
	/// </summary>
	public SSvGuildData guild_data;
	/// <summary>
	/// Applicant profile carried with the application.
	/// </summary>
	public SSvFriendData prof_data;
}

[System.Serializable]
public class SSvGuildMissionAchieve
{
	/// <summary>
	/// Int count for this member's achievement.
	/// </summary>
	public int num;
	/// <summary>
	/// Profile of the member the count belongs to.
	/// </summary>
	public SSvFriendData profile; //プレイヤープロフィール
}

[System.Serializable]
public class SSvGuildBossData
{
	/// <summary>
	/// Both HP fields are ints, so a fill ratio needs a float cast first: 250 / 1000 in int math
	/// gives 0, while 250f / 1000 gives 0.25; a max_hp of 0 would make integer division throw.
	/// </summary>
	public int max_hp;
	/// <summary>
	/// Remaining HP, not checked to stay within max_hp.
	/// </summary>
	public int hp;
	/// <summary>
	/// Boss level as an int.
	/// </summary>
	public int lv;
	/// <summary>
	/// Time value as a long.
	/// </summary>
	public long time;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_open;
	/// <summary>
	/// Boss name.
	/// </summary>
	public string name;
}

[System.Serializable]
public class SSvGuildQuestAchieve
{
	/// <summary>
	/// Profile of the player this damage total belongs to.
	/// </summary>
	public SSvFriendData profile; //プレイヤープロフィール
	/// <summary>
	/// Total damage as an int, so totals above 2,147,483,647 cannot be held.
	/// </summary>
	public int         damage;    //総ダメージ
}

//==========================================
//SSvBadgeData
//==========================================
/// <summary>トップ画面バッジ表示データ</summary>
[System.Serializable]
public class SSvHomeBadge
{
	/// <summary>通常ポップ表示するプレゼント BOX件数</summary>
	public int nb_present;
	/// <summary>通常ポップ表示するメッセージ件数</summary>
	public int nb_message;
	/// <summary>ガチャをセールしているかどうか</summary>
	public int is_gacha;
	/// <summary>フレンドの申請してきているかどうか</summary>
	public int is_frined;
	/// <summary>デイリーミッションの達成しているかどうか</summary>
	public int is_mission;
	/// <summary>最終掲示板投稿時刻</summary>
	public long last_bbs_time;
	/// <summary>最終ギルド掲示板投稿時刻</summary>
	public long last_gbbs_time;
	/// <summary>ギルド報酬があるかどうか</summary>
	public int guild_reward;
	/// <summary>トップ画面の吹き出しを緊急文言にするかのフラグ</summary>
	public int is_urgent;
	/// <summary>ポップアップ再取得時間</summary>
	public int reload_time;
	/// <summary>ギルドに所属しているかフラグ</summary>
	public int is_guild;
}

/// <summary>吹き出し設定</summary>
[System.Serializable]
public class SSvHomeBalloon
{
	/// <summary>
	/// Balloon ID.
	/// </summary>
	public int id;
	/// <summary>
	/// Int type code.
	/// </summary>
	public int type;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_black;
	/// <summary>
	/// Title text.
	/// </summary>
	public string title;
	/// <summary>
	/// File name.
	/// </summary>
	public string file;
	/// <summary>
	/// Int time value with no unit stated.
	/// </summary>
	public int time;
	/// <summary>
	/// Start of the display window as a long timestamp.
	/// </summary>
	public long start_time;
	/// <summary>
	/// End of the window; it is not checked to follow start_time.
	/// </summary>
	public long end_time;
}
//==========================================
//SSvStore
//==========================================
/// <summary>CP回復アイテム購入結果</summary>
[System.Serializable]
public class SSvCpResult
{
	/// <summary>
	/// Paid amount added by the purchase.
	/// </summary>
	public int add_cp_buy;
	/// <summary>
	/// Free amount added by the purchase.
	/// </summary>
	public int add_cp_free;
	/// <summary>
	/// Total stored as its own field, so nothing here keeps it equal to the two additions.
	/// </summary>
	public int total_cp;
}

//==========================================
//SSvGetPlayerDataShopProductInfo
//==========================================
/// <summary>おまけコインギフトパック</summary>
[System.Serializable]
public class SSvCpPrizepackPresent
{
	/// <summary>
	/// Event type as an int.
	/// </summary>
	public int event_type;
	/// <summary>
	/// Message text for the bonus.
	/// </summary>
	public string message;
	/// <summary>
	/// End time as a long.
	/// </summary>
	public long end;
}

/// <summary>商品リスト</summary>
[System.Serializable]
public class SSvCpProduct
{
	/// <summary>プロダクトID</summary>
	public string product_id;
	/// <summary>アイテム名</summary>
	public string item_name;
	/// <summary>価格(税込)</summary>
	public int price;
	/// <summary>CP(有償)</summary>
	public int add_cp_buy;
	/// <summary>CP(無償)</summary>
	public int add_cp_free;
	/// <summary>お得なギフトパックの時にグループで判定するためのグループID</summary>
	public int group_id;
	/// <summary>おまけコインギフトパック情報</summary>
	public SSvCpPrizepackPresent[] prizepack_present_list;
}

//==========================================
//アイテム構文
//==========================================

/// <summary>アイテム入手先データ構造体</summary>
[System.Serializable]
public class SSvMaterialLocality
{
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_active;
	/// <summary>
	/// Action code, the same pairing as SSvGameDataHomeBanner.action.
	/// </summary>
	public int action;
	/// <summary>
	/// String parameter for the action.
	/// </summary>
	public string action_value;
	/// <summary>
	/// Label text.
	/// </summary>
	public string label;
}

/// <summary>アイテムデータ構造体</summary>
[System.Serializable]
public class SSvItemData
{
	/// <summary>アイテムID</summary>
	public int std_id;
	/// <summary>アイテム名</summary>
	public string name;
	/// <summary>装備数</summary>
	public int nb_equip;
	/// <summary>フレーバーテキスト</summary>
	public string flavor_text;
	/// <summary>レアリティ</summary>
	public int rarity;
	/// <summary>値段</summary>
	public int price;
	/// <summary>アイテムタイプ</summary>
	public int type;
	/// <summary>所有数</summary>
	public int num;
	/// <summary>入手先</summary>
	public SSvMaterialLocality[] locality;
}

/// <summary>基本情報</summary>
[System.Serializable]
public class SSvBaseInfo
{
	/// <summary>基本情報タイプ</summary>
	public int type;
	/// <summary>カード情報</summary>
	public SSvCardData card;
	/// <summary>アイテム情報</summary>
	public SSvItemData item;
	/// <summary>ステータス情報</summary>
	public SSvStatusData status;
}

/// <summary>ステータス基本情報</summary>
[System.Serializable]
public class SSvStatusData
{
	/// <summary>バフ・デバフID</summary>
	public int std_id;
	/// <summary>バフ・デバフ名</summary>
	public string name;
	/// <summary>バフ・デバフ説明文</summary>
	public string info;
}

[System.Serializable]
public class SSvLineFriendData
{
	/// <summary>
	/// String ID, unlike the int user IDs used elsewhere in this file.
	/// </summary>
	public string mid;//ライン友達の一意ID
	/// <summary>
	/// Registered name.
	/// </summary>
	public string name;    //ライン登録名
	/// <summary>
	/// Relationship state as an int.
	/// </summary>
	public int stat;    //自分と相手の関係
	/// <summary>
	/// Timestamp as a long.
	/// </summary>
	public long goodjob_ts; //グッジョブタイムスタンプ
	/// <summary>
	/// Second timestamp as a long.
	/// </summary>
	public long comeback_ts;//おかえりタイムスタンプ
	/// <summary>
	/// Game profile of this friend as an SSvFriendData; may be null.
	/// </summary>
	public SSvFriendData friend_base;    //ライン友達のプレイヤー情報
	/// <summary>
	/// Int flag whose allowed values are given in its comment; nothing here rejects others.
	/// </summary>
	public int goodjob_reward; //グッジョブ報酬獲得可否（1:可能 0:不可能）
	/// <summary>
	/// Same 1/0 convention as goodjob_reward.
	/// </summary>
	public int comeback_reward;//おかえり報酬(1:可能 0:不可能)
	/// <summary>
	/// Reward list as SSvRewardView entries; may be empty.
	/// </summary>
	public SSvRewardView[] goodjob_reward_list;  //グッジョブ報酬リスト
	/// <summary>
	/// Second reward list in the same shape.
	/// </summary>
	public SSvRewardView[] comeback_reward_list; //おかえり報酬リスト
}

[System.Serializable]
public class SSvLineReward
{
	/// <summary>
	/// Int count.
	/// </summary>
	public int invitation_num;//招待可能人数
	/// <summary>
	/// Message text.
	/// </summary>
	public string message;    //招待先へ送られるメッセージ文
	/// <summary>
	/// Reward item ID.
	/// </summary>
	public int item_id;       //招待報酬アイテムID
	/// <summary>
	/// Reward item name, sent with the ID.
	/// </summary>
	public string item_name;    //招待報酬アイテム名
	/// <summary>
	/// Int interval value.
	/// </summary>
	public int every;/*グッジョブ間隔(時/継続)*/
}

[System.Serializable]
public class SSvLineMessage
{
	/// <summary>
	/// Request type as an int.
	/// </summary>
	public int id;//リクエストタイプ
	/// <summary>
	/// Nested JSON kept as a raw string, so it must be parsed separately from this record.
	/// </summary>
	public string tmp;//templatemessage型のjson文字列
	/// <summary>
	/// String value with no format fixed here.
	/// </summary>
	public string val;
}

//==========================================
//SSvAPI
//==========================================

/// <summary>ログインレスポンスデータ</summary>
[System.Serializable]
public class SSvLogin
{
	/// <summary>ユーザーuid</summary>
	public int user_id;
	/// <summary>現在時刻</summary>
	public long server_time;
	/// <summary>masterdataのrev</summary>
	public string server_rev;
}

/// <summary>ログインボーナス</summary>
[System.Serializable]
public class SSvLoginBonus
{
	/// <summary>月</summary>
	public int month;
	/// <summary>何連ログインか</summary>
	public int login_num;
	/// <summary>ダイアログ文章</summary>
	public string message;
	/// <summary>アイテムリスト</summary>
	public SSvLoginBonusItem[] item_list;
	/// <summary>報酬アイテムstdid</summary>
	public int reward_stdid;
	/// <summary>報酬アイテム数</summary>
	public int reward_num;
}

/// <summary>ログインボーナスアイテムリスト</summary>
[System.Serializable]
public class SSvLoginBonusItem
{
	/// <summary>アイテムのStdId</summary>
	public int stdid;
	/// <summary>受け取り状態</summary>
	public int is_mark;//配布分を受け取った状態か（0:未受取 1:受取済み）
	/// <summary>数</summary>
	public int num;
}

/// <summary>ログインボーナスSP</summary>
[System.Serializable]
public class SSvLoginBonusSp
{
	/// <summary>連続回数</summary>
	public int count;
	/// <summary>タイトル</summary>
	public string title;
	/// <summary>メッセージ</summary>
	public string message;
	/// <summary>バナーファイル名</summary>
	public string banner;
	/// <summary>報酬アイテムstdid</summary>
	public int reward_stdid;
	/// <summary>報酬アイテム数</summary>
	public int reward_num;
}

/// <summary>マッチングルーム</summary>
[System.Serializable]
public class SSvMatchingRoom
{
	/// <summary>ルームID</summary>
	public long room_id;
	/// <summary>時間</summary>
	public int time;
	/// <summary>MaxHP値</summary>
	public float hp;
	/// <summary>攻撃力値</summary>
	public float atk;
	/// <summary>防御力値</summary>
	public float def;
	/// <summary>ステージ</summary>
	public SSvMatchingStage[] stage;
}

/// <summary>マッチングステージ</summary>
[System.Serializable]
public class SSvMatchingStage
{
	/// <summary>
	/// Stage ID.
	/// </summary>
	public int stage_id;
	/// <summary>モデル</summary>
	public string model;
	/// <summary>ミニマップ</summary>
	public string minimap;
	/// <summary>開始位置</summary>
	public SSvVec3 start;
	/// <summary>補正角度(0～360)</summary>
	public int angle;
	/// <summary>ライトプローブプリセットファイル名</summary>
	public float light_probes;
	/// <summary>環境音ファイル名</summary>
	public string env_sound;
	/// <summary>オーダー</summary>
	public SSvMatchingOrder[] order;
}

/// <summary>マッチングオーダー</summary>
[System.Serializable]
public class SSvMatchingOrder
{
	/// <summary>
	/// Position index of this order within the stage.
	/// </summary>
	public int index;
	/// <summary>オブジェクト</summary>
	public SSvMatchingObj[] obj;
}

/// <summary>マッチングオブジェクト</summary>
[System.Serializable]
public class SSvMatchingObj
{
	/// <summary>
	/// Object ID; local_id and target below are separate ints, so one object carries three
	/// identifiers.
	/// </summary>
	public int id;
	/// <summary>ローカルID</summary>
	public int local_id;
	/// <summary>紐付ID</summary>
	public int target;
	/// <summary>タイプ</summary>
	public int type;
	/// <summary>位置</summary>
	public SSvVec3 pos;
	/// <summary>
	/// First of three separate level ints rather than an array.
	/// </summary>
	public int lv1;
	/// <summary>
	/// Second level int.
	/// </summary>
	public int lv2;
	/// <summary>
	/// Third level int.
	/// </summary>
	public int lv3;
	/// <summary>初期状態HP</summary>
	public int init_hp;
	/// <summary>索敵範囲半径値</summary>
	public float radius;
	/// <summary>
	/// Long value, unlike the int fields around it.
	/// </summary>
	public long __ga;
	/// <summary>
	/// Int value.
	/// </summary>
	public int __em;
	/// <summary>
	/// Int value.
	/// </summary>
	public int __ef;
	/// <summary>
	/// Int value.
	/// </summary>
	public int __emra;
}

//==========================================
//戦闘結果
//==========================================
/// <summary>部屋ステータス</summary>
[System.Serializable]
public class SSvMatchingRoomStatus
{
	/// <summary>
	/// Player character name.
	/// </summary>
	public string actor_name;    //プレイヤーキャラ名
	/// <summary>
	/// Weapon ID as an int.
	/// </summary>
	public int weapon_id;        //プレイヤーが装備している武器id
	/// <summary>
	/// Player ID as an int.
	/// </summary>
	public int user_id;          //プレイヤーID
	/// <summary>
	/// Quest name.
	/// </summary>
	public string quest_name;    //クエスト名称
	/// <summary>
	/// Room ID as a long, the same type as SSvMatchingRoom.room_id.
	/// </summary>
	public long room_id;         //ルームID
	/// <summary>
	/// Dungeon ID as an int.
	/// </summary>
	public int dungeon_id;       //ダンジョンid
	/// <summary>
	/// Int refresh time; its comment gives minutes, while other reload fields in this file state no
	/// unit.
	/// </summary>
	public int reload_time;      //ページの更新時間（分）
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int is_open;          //オープンクエスト（公開か否か）
	/// <summary>
	/// Floor count as an int.
	/// </summary>
	public int tower_lv;         //シングルダンジョンの時の階層数
	/// <summary>
	/// Stamina cost as an int.
	/// </summary>
	public int stp;              //ルーム維持に必要なスタミナ
	/// <summary>
	/// Chat room ID as a long.
	/// </summary>
	public long chat_room_id;    //チャットルームのID
	/// <summary>
	/// Chat room name.
	/// </summary>
	public string chat_room_name;//チャットルームの名称
	/// <summary>
	/// Bonus details; may be null.
	/// </summary>
	public SSvQuestBonus bonus; //ボーナス情報
}

//==========================================
//ミッション系
//==========================================

/// <summary>デイリー・クエストデータ</summary>
[System.Serializable]
public class SSvPlayerDataMission
{
	/// <summary>ミッション種別(固定値)</summary>
	public int id;
	/// <summary>クライアント用一意な識別ID</summary>
	public long uniq;
	/// <summary>表示優先度（降順ソート）</summary>
	public int priority;
	/// <summary>ミッションカテゴリ(0:デイリー 1:イベント)</summary>
	public int is_daily;
	/// <summary>ミッションアイコン</summary>
	public string file_icon_s;
	/// <summary>有効期限表示時刻</summary>
	public long time;
	/// <summary>クリアフラグ(0:未受注 1:受注中 2:クリア 3:報酬獲得済)(get以外NG)</summary>
	public int is_clear;
	/// <summary>ミッション名称</summary>
	public string title;
	/// <summary>現在の達成数</summary>
	public int achieve_num;
	/// <summary>達成必要数</summary>
	public int achieve_max;
	/// <summary>条件説明文の左部</summary>
	public string info;
	/// <summary>クライアント演算部分(AsterからはNULLです)</summary>
	public string client;
	/// <summary>ミッションゴースト発言内容</summary>
	public string message;
	/// <summary>ミッションクリア説明文</summary>
	public string clear_mes;
	/// <summary>ボタン上に表示する文字</summary>
	public string clear_btn;
	/// <summary>Keyパネルの解放条件（解放に必要なmission_step）0ならいきなり解放</summary>
	public int open;
	/// <summary>キーとなるmission_stepだったら1</summary>
	public int key_mission_step;
	/// <summary>ミッション報酬アイテム名称</summary>
	public SSvRewardView[] reward;

	//ASTER
	public int act;
	/// <summary>
	/// String parameter for act.
	/// </summary>
	public string act_value;
	/// <summary>
	/// Title text for act.
	/// </summary>
	public string act_title;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int achieve_btn;
	/// <summary>
	/// Int flag, 0 on a new instance.
	/// </summary>
	public int accepted;
}

/// <summary>報酬アイテム名称</summary>
[System.Serializable]
public class SSvRewardView
{
	/// <summary>アイテム名称</summary>
	public string name;
	/// <summary>SsvRewardタイプ（デフォルトgift）</summary>
	public int type;
	/// <summary>リストへの紐付IDがstdidに依存しないという点からも独立出来る要素として保持しておく</summary>
	public int id;
	/// <summary>内容に関する数量</summary>
	public int num;
}

//==========================================
//受注
//==========================================

/// <summary>ミッション受注レスポンス</summary>
[System.Serializable]
public class SSvPlayerDataAcceptMissionResponse
{
	/// <summary>
	/// Missions returned after accepting.
	/// </summary>
	public SSvPlayerDataMission[] mission;
	/// <summary>
	/// Rewards returned with them as SSvRewardData; may be empty.
	/// </summary>
	public SSvRewardData[] reward;
}

//==========================================
//報酬・クリア
//==========================================

/// <summary>ミッションクリアステップ</summary>
[System.Serializable]
public class SSvPlayerClearMission
{
	/// <summary>
	/// Int IDs; nothing stops duplicates.
	/// </summary>
	public int[] ids; //ミッションIDリスト
}

//----------------------------

/// <summary>オプション情報</summary>
[System.Serializable]
public class SSvOption
{
	/// <summary>種別</summary>
	public int type;
	/// <summary>値</summary>
	public int value;
}

/// <summary>プレイヤーの最低限保持が必要なパラメータ</summary>
[System.Serializable]
public class SSvPlayerState
{
	/// <summary>レベル</summary>
	public int level;
	/// <summary>経験値</summary>
	public int exp;
	/// <summary>スタミナ値（レスポンスを受けた時の数値)</summary>
	public int stp_val;  //スタミナ
	/// <summary>スタミナ計測の基準時刻</summary>
	public long stp_time;
	/// <summary>ゴールド</summary>
	public int money;
	/// <summary>有償回復魔法</summary>
	public int cp;
	/// <summary>ガチャ交換に使える店舗ポイント</summary>
	public int gacha_point;
	/// <summary>present_boxの持てる上限</summary>
	public int ware_house_size;
	/// <summary>装備上限</summary>
	public int equip_max;
	/// <summary>フレンド数取得</summary>
	public int friend_num;
	/// <summary>フレンド上限</summary>
	public int friend_max;
	/// <summary>ブースト終了時間</summary>
	public long boost_time;
	/// <summary>ブーストタイトル</summary>
	public string boost_title;

	//ASTER
	public int is_ev_change;
	/// <summary>
	/// Int flag beside is_ev_change.
	/// </summary>
	public int is_ev_reward;
	/// <summary>
	/// World ID as an int.
	/// </summary>
	public int current_single_world_id;
	/// <summary>
	/// Time as a long.
	/// </summary>
	public long boss_open_time;

	/// <summary>
	/// Notice entries as SSvPlayerDataPubInfo, each with a from/to window.
	/// </summary>
	public SSvPlayerDataPubInfo[] info_list; //公開告知リスト
	/// <summary>
	/// Banner entries as SSvGameDataHomeBanner.
	/// </summary>
	public SSvGameDataHomeBanner[] banner; //トップ画面下部バナー情報

	/// <summary>
	/// Balloon entries as SSvHomeBalloon.
	/// </summary>
	public SSvHomeBalloon[] balloon; //吹き出し
}

/// <summary>作成結果</summary>
[System.Serializable]
public class SSvPlayerDataCompleteFactory
{
	/// <summary>
	/// Finished workshop state as an SSvPlayerDataFactory.
	/// </summary>
	public SSvPlayerDataFactory factory;//終了情報
	/// <summary>
	/// Reward produced, as an SSvRewardData.
	/// </summary>
	public SSvRewardData reward;//報酬情報
}

/// <summary>プレイヤー基本データ</summary>
[System.Serializable]
public class SSvPlayerBasicData
{
	/// <summary>フレンドサーチID</summary>
	public string searchId;
	/// <summary>
	/// Progress entries as SSvTutorialStep tag/step pairs; one tag may appear more than once.
	/// </summary>
	public SSvTutorialStep[] tutorialSteps;
	/// <summary>メールアドレス</summary>
	public string mail;
	/// <summary>サーバータイム</summary>
	public int serverTime;
	/// <summary>錬金術レシピ | 0:未開放 1:開放 2:解放可能)</summary>
	public SSvPlayerDataFactory factory_chemist;
	/// <summary>ルーン学レシピ</summary>
	public SSvPlayerDataFactory factory_magic;

	/// <summary>個別チュートリアル</summary>
	public int tutorial_step;
	/// <summary>キーミッション到達済みステップ</summary>
	public int key_mission_step;

	/// <summary>スペシャルダンジョンでクリアしていないダンジョンのID</summary>
	public int clear_single_dungeon;
}

/// <summary>
/// Pairs a tutorial tag with a step number.
/// </summary>
[System.Serializable]
public class SSvTutorialStep
{
	/// <summary>
	/// Int tag key.
	/// </summary>
	public int tag;
	/// <summary>
	/// Step reached for that tag.
	/// </summary>
	public int step;
}

/// <summary>公開アイテム</summary>
[System.Serializable]
public class SSvPlayerDataPubInfo
{
	/// <summary>表示期間(FROM)</summary>
	public long from;
	/// <summary>表示期間(TO)</summary>
	public long to;
	/// <summary>名称(種名称)</summary>
	public string name;
	/// <summary>SsvAction型 inside/noah</summary>
	public int action;
	/// <summary>参照先</summary>
	public string action_value;
}
