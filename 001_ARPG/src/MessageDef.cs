/*
 * Defines only named integer constants, with no state and no methods, so nothing here runs or
 * needs a call order. Its summary describes the values as IDs for message resources, and other
 * code passes them where a message is to be looked up. The numbers fall into bands by feature,
 * such as 1000s for present reasons, 60000s for options and 100000 and up for screen text. Because
 * each member is a `const`, the compiler copies its number into every place that uses it, so a
 * changed value takes effect only in code that is rebuilt. A new ID should be placed by checking
 * its whole band for a free number.
 */
using UnityEngine;

/// <summary>
///	メッセージリソース用ＩＤ定数定義
/// </summary>
public class MessageDef
{
	//==================================================
	//メッセージ
	//==================================================
	//----------------------------該当メッセージ先
	public const int CP_EXPIRE_ALERT_TITLE				= 100;
	/// <summary>
	/// Lowest band in the class: the expiry alert uses 100 for its title and 101 for its body.
	/// Later pairs such as 55000/55001 put the message first and the title second, so
	/// title-then-message is not a rule across the class.
	/// </summary>
	public const int CP_EXPIRE_ALERT_MSG				= 101;
	/// <summary>
	/// The PRESENT_ band uses 1000, 1011–1014, 1019 and 1022–1034 and skips the numbers in between.
	/// A new present reason can take one of the skipped numbers but must not reuse a listed one.
	/// </summary>
	public const int PRESENT_CARD_OVER					= 1000;
	public const int PRESENT_CAMPAIGN_NORMAL_REWARD		= 1011;
	public const int PRESENT_CAMPAIGN_PREPARE_REWARD	= 1012;
	public const int PRESENT_CAMPAIGN_INVITE_REWARD		= 1013;
	public const int PRESENT_CAMPAIGN_INVITED_REWARD	= 1014;
	public const int PRESENT_CAMPAIGN_PREPARE_GACHA		= 1019;
	public const int PRESENT_MISSION					= 1022;
	public const int PRESENT_GACHA						= 1023;
	public const int PRESENT_KEY_BOX					= 1024;
	public const int PRESENT_LOGIN_BONUS				= 1025;
	public const int PRESENT_LOGIN_BONUS_SP				= 1026;
	public const int PRESENT_SHOP						= 1027;
	public const int PRESENT_RING_CHANGE				= 1028;
	public const int PRESENT_EVENT_CHANGE				= 1029;
	public const int PRESENT_EVENT_REWARD				= 1030;	// イベントプレゼント
	/// <summary>
	/// This entry is 1034, the highest in the PRESENT_ band, yet it comes before 1031–1033 in the
	/// source. Source order is not numeric order here, so check the whole band rather than the
	/// neighbouring lines before picking a new value.
	/// </summary>
	public const int PRESENT_GUILD_SHOP					= 1034;	// ギルドプレゼント
	public const int PRESENT_CP_SHOP					= 1031;
	public const int PRESENT_QUEST_REWARD				= 1032;
	public const int PRESENT_QUEST_COMP					= 1033;
	//----------------------------
	public const int RAID_RESULT_TITLE					= 8000;
	/// <summary>
	/// Raid result text starts with a title at 8000, and 8001–8004 are one line per prize kind.
	/// </summary>
	public const int RAID_PRIZE_DISCOVERER				= 8001;
	public const int RAID_PRIZE_ATTACKER				= 8002;
	public const int RAID_PRIZE_DEFEAT_COUNT			= 8003;
	public const int RAID_PRIZE_PRESENTBOX				= 8004;
	//----------------------------アイテムパック
	public const int PACK_BUTTON_CP						= 10810;
	/// <summary>
	/// The two pack buttons are 20 apart, 10810 and 10830, and nothing between them is named here.
	/// </summary>
	public const int PACK_BUTTON_FREE					= 10830;
	//----------------------------ガチャ割引
	public const int GACHA_DISCOUNT_FIRSTTIME			= 15000;
	/// <summary>
	/// The second discount variants are not next to their first forms: FIRSTTIME is 15000 and
	/// FIRSTTIME_2 is 15006, DAILY is 15001 and DAILY_2 is 15007. Both pairs differ by 6, with the
	/// limit, arrow and hour entries in between.
	/// </summary>
	public const int GACHA_DISCOUNT_DAILY				= 15001;
	public const int GACHA_LIMIT_TIMES					= 15002;
	public const int GACHA_LIMIT_TIMES_OVER				= 15003;
	public const int GACHA_BUTTON_ARROW					= 15004;
	public const int GACHA_HOUR_COUNT_LIMIT				= 15005;
	public const int GACHA_DISCOUNT_FIRSTTIME_2			= 15006;
	public const int GACHA_DISCOUNT_DAILY_2				= 15007;
	//----------------------------ログインボーナス
	public const int LOGIN_BONUS_NORMAL					= 20000;
	/// <summary>
	/// Normal login bonus text uses 20000–20002 and special login bonus text uses 22000–22003. The
	/// two kinds sit in separate thousands, so a range test on one kind does not reach the other.
	/// </summary>
	public const int LOGIN_BONUS_NORMAL_SUM				= 20001;
	public const int LOGIN_BONUS_NORMAL_ADD				= 20002;
	public const int LOGIN_BONUS_SPECIAL_PERIOD			= 22000;
	public const int LOGIN_BONUS_SPECIAL_GET			= 22001;
	public const int LOGIN_BONUS_SPECIAL_GET_TOMMOROW	= 22002;
	public const int LOGIN_BONUS_SPECIAL				= 22003;
	//----------------------------
	public const int ITEM_CP					= 25000;
	/// <summary>
	/// Names for currencies and consumables run from 25000 to 25007 with no gaps. The three POT_
	/// entries are consecutive at 25004–25006.
	/// </summary>
	public const int GOLD_NORMAL				= 25001;
	public const int COIN_NORMAL				= 25002;
	public const int GACHA_PREMIUM				= 25003;
	public const int POT_STAMINA				= 25004;
	public const int POT_POWER					= 25005;
	public const int POT_REVIVE					= 25006;
	public const int FORTUNE_RING				= 25007;
	//----------------------------ユーザー情報
	public const int USER_PROFIEL_MESSAGE_INIT	= 30000;
	//----------------------------CP購入
	public const int CP_BUY_WARNING				= 35000;
	/// <summary>
	/// Purchase warning text is 35000 and the age message follows at 35001.
	/// </summary>
	public const int CP_BUY_AGE_MESSAGE			= 35001;
	//----------------------------クエストアイテムボーナス
	public const int QUEST_HELP_BONUS			= 40001;
	/// <summary>
	/// Help bonuses at 40001/40002 and after-quest bonuses at 40003–40008 share the 40000 band back
	/// to back, starting at 40001. The three drop entries R, SR and SSR climb by one each, from
	/// 40006 to 40008.
	/// </summary>
	public const int QUEST_HELP_BONUS2			= 40002;
	//---------------------------------クエストアフターボーナス
	public const int QUEST_BONUS_GOLD			= 40003;
	public const int QUEST_BONUS_EXP			= 40004;
	public const int QUEST_BONUS_COMP			= 40005;
	public const int QUEST_BONUS_DROP_R			= 40006;
	public const int QUEST_BONUS_DROP_SR		= 40007;
	public const int QUEST_BONUS_DROP_SSR		= 40008;

	
	/// <summary>
	/// The five NOT_ results at 45000–45004 are contiguous, but NOT_YET (45007) and
	/// NOT_RECEIVED_OTHER_GROUP (45008) come after CHECK (45005) and RECEIVE (45006). A test for
	/// 45000–45004 would therefore miss those two refusal cases.
	/// </summary>
	public const int BONUS_CODE_RECEIVE_NOT_CODE						= 45000;
	public const int BONUS_CODE_RECEIVE_NOT_EXPIRATION					= 45001;
	public const int BONUS_CODE_RECEIVE_NOT_USED						= 45002;
	public const int BONUS_CODE_RECEIVE_NOT_MAXIMUM						= 45003;
	public const int BONUS_CODE_RECEIVE_NOT_RECEIVED					= 45004;
	public const int BONUS_CODE_CHECK									= 45005;
	public const int BONUS_CODE_RECEIVE									= 45006;
	public const int BONUS_CODE_RECEIVE_NOT_YET							= 45007;
	public const int BONUS_CODE_RECEIVE_NOT_RECEIVED_OTHER_GROUP		= 45008;
	/// <summary>
	/// Like every member here this is an int, so it is a key alone in the 50000 band and cannot
	/// hold the address text itself.
	/// </summary>
	public const int URL_LEGION_HELP	= 50000;

	//----------------------------ブーストダイアログ
	public const int	BOOST_MESSAGE	= 55000;
	/// <summary>
	/// Within 55000–55004, BOOST and LEGION_BONUS each put the message on the even number and the
	/// title on the odd one after it: 55000/55001 and 55002/55003. LEGION_PHASE has only a message,
	/// at 55004.
	/// </summary>
	public const int	BOOST_TITLE		= 55001;
	public const int	LEGION_BONUS_MESSAGE = 55002;
	public const int	LEGION_BONUS_TITLE   = 55003;
	public const int	LEGION_PHASE_MESSAGE = 55004;

	//----------------------------設定
	public const int OPTION_TITLE_SOUND_BGM				= 60000;
	/// <summary>
	/// Each option title here has a matching message exactly 100 higher, in the same order. For
	/// example, SOUND_SE is 60001 as a title and 60101 as a message, and PUSH_MANAGEMENT is 60006
	/// and 60106. A new option should extend both runs by the same step.
	/// </summary>
	public const int OPTION_TITLE_SOUND_SE				= 60001;
	public const int OPTION_TITLE_SOUND_VOICE			= 60002;
	public const int OPTION_TITLE_PUSH_RECOVER_AP		= 60003;
	public const int OPTION_TITLE_PUSH_RAID_HELP		= 60004;
	public const int OPTION_TITLE_PUSH_RAID_SPIRIT		= 60005;
	public const int OPTION_TITLE_PUSH_MANAGEMENT		= 60006; // お知らせ通知
	
	/// <summary>
	/// Message half of the option pairs, which mirrors 60000–60006 at an offset of +100.
	/// </summary>
	public const int OPTION_MESSAGE_SOUND_BGM			= 60100;
	public const int OPTION_MESSAGE_SOUND_SE			= 60101;
	public const int OPTION_MESSAGE_SOUND_VOICE			= 60102;
	public const int OPTION_MESSAGE_PUSH_RECOVER_AP		= 60103;
	public const int OPTION_MESSAGE_PUSH_RAID_HELP		= 60104;
	public const int OPTION_MESSAGE_PUSH_RAID_SPIRIT	= 60105;
	public const int OPTION_MESSAGE_PUSH_MANAGEMENT		= 60106; // お知らせ通知
	
	
	// PVPランク報酬（報酬ボックス内文言）
	public const int PVP_RANKUP_PRIZE_PRESENTBOX = 70000;
	
	// PVPバトル勝利報酬（報酬ボックス内文言）
	public const int PVP_BATTLE_WIN_PRIZE_PRESENTBOX = 70001;
	
	/// <summary>
	/// Boundary value: every constant below 100000 in this class lacks the MSG_ prefix, and every
	/// constant from 100000 up has it.
	/// </summary>
	public const int MSG_NO = 100000;
	//==================================================
	//全体メッセージ
	//==================================================
	public const int	MSG_APPNAME						= 100001;
	//----共通文字色変数
	public const int	MSG_CMNCPUNIT					= 100002;//CPの単位
	/// <summary>
	/// Unit and number-separator text for shared display uses 100002–100006, just above the
	/// application name at 100001.
	/// </summary>
	public const int	MSG_CMNFPUNIT					= 100003;//妖力の単位
	public const int	MSG_CMNITEMUNIT					= 100004;//アイテムの個数などの単位
	public const int	MSG_CMNDECPOINT					= 100005;//小数点（１００ではなく．でCP・妖力のみ感覚が違うので注意
	public const int	MSG_CMNTHOPOINT					= 100006;//千点
	//----デキビ図鑑「レア率の高い精霊の入手方法」
	public const int	MSG_GETRARESPIRIT				= 100007;//レア率の高い精霊の入手方法
	//----属性情報一覧
	public const int 	MSG_ATTRIBUTE_FIRE				= 100011;// 火属性
	/// <summary>
	/// The attribute order here is FIRE, WATER, STORM, HOLY, DARK, NEUTRAL at 100011–100016. The
	/// colour IDs at 109006–109011 use a different order (NO, FIRE, STORM, WATER, HOLY, DARK), so
	/// an attribute's offset in one block does not give its offset in the other.
	/// </summary>
	public const int 	MSG_ATTRIBUTE_WATER				= 100012;// 水属性
	public const int 	MSG_ATTRIBUTE_STORM				= 100013;// 風属性
	public const int 	MSG_ATTRIBUTE_HOLY				= 100014;// 光属性
	public const int 	MSG_ATTRIBUTE_DARK				= 100015;// 闇属性
	public const int 	MSG_ATTRIBUTE_NEUTRAL			= 100016;// 無属性
	//---------------------------装備文言
	public const int 	MSG_EQUIP_WEAPON				= 100021;// 装備枠（武器）
	/// <summary>
	/// The five slot names fill 100021–100025, and the menu title (100026) and the "not equipped"
	/// text (100027) share the same decade.
	/// </summary>
	public const int 	MSG_EQUIP_HEADGEAR				= 100022;// 装備枠（頭アレンジ）
	public const int 	MSG_EQUIP_COSTUME				= 100023;// 装備枠（体アレンジ）
	public const int 	MSG_EQUIP_AMULET				= 100024;// 装備枠（アクセサリ１）
	public const int 	MSG_EQUIP_RING					= 100025;// 装備枠（アクセサリ２）
	//----装備メニュータイトル
	public const int 	MSG_MENUEQUIPSETTITLE			= 100026;
	public const int	MSG_MENUEQUIPNOEQ				= 100027;// 装備していない
	//----
	public const int 	MSG_WEAPON_2HSWORD				= 100031;// 大剣
	/// <summary>
	/// The three weapon kinds use 100031–100033, and the slot unlock cost and level texts share the
	/// decade at 100034/100035.
	/// </summary>
	public const int 	MSG_WEAPON_HAMMER				= 100032;// 槌
	public const int 	MSG_WEAPON_ROD					= 100033;// 杖
	public const int 	MSG_EQUIPUNEQUIPPEDSLOTCOST		= 100034; // 装備枠解放費用
	public const int 	MSG_EQUIPUNEQUIPPEDSLOTLV		= 100035; // 装備枠解放レベル
	//----プレーヤー名初期化値
	public const int 	MSG_DEFAULTPLAYERNAME			= 100040;
	//----クレジット表示文言
	public const int 	MSG_CREDIT						= 100050;
	
	//==================================================
	//カード表示メッセージ
	//==================================================
	//----ステータス表記
	public const int MSG_CARDINFOSPHYSICATK				= 100100;// 物理攻撃力
	/// <summary>
	/// The card stats list physical attack, magic attack, physical defence and magic defence in
	/// that order at 100100–100103. The training result (100302–100305) and prayer result
	/// (100403–100406) blocks repeat the same order.
	/// </summary>
	public const int MSG_CARDINFOSMAGICATK				= 100101;// 魔法攻撃力
	public const int MSG_CARDINFOSPHYSICDEF				= 100102;// 物理防御力
	public const int MSG_CARDINFOSMAGICDEF				= 100103;// 魔法防御力
	public const int MSG_CARDINFOSLIMITBREAKTHROUGH		= 100104;// リミット突破値
	public const int MSG_CARDINFOJOBTYPE				= 100105;// ジョブタイプ
	
	//==================================================
	//依頼メッセージ
	//==================================================
	//----メニュートップボタン・依頼プレイモード選択ウィンドウ表示文言
	public const int MSG_MAPDUNGEONSELGAMETYPESINGLE	= 100200;// 一人で
	/// <summary>
	/// There are five play-mode labels, 100200–100204. The card window text continues straight on
	/// at 100205.
	/// </summary>
	public const int MSG_MAPDUNGEONSELGAMETYPEMULTI		= 100201;// みんなで
	public const int MSG_MAPDUNGEONSELGAMETYPESPECIAL	= 100202;// 限定クエ
	public const int MSG_MAPDUNGEONSELGAMETYPEFRIEND	= 100203;// 友タマと
	public const int MSG_MAPDUNGEONSELGAMETYPEJOIN		= 100204;// 固定で
	//----依頼カードセントラルウィンドウ表示文言
	public const int MSG_MAPDUNGEONSELJOINCARDHEADER	= 100205;// 連れて行く召喚士を選んでください
	public const int MSG_MAPDUNGEONSELNODUNGEON			= 100206;// 該当するクエストがありません
	/// <summary>
	/// Per its comment, the text for this ID has two zero-padded two-digit fields. With that
	/// pattern, 3 and 10 would print as 03/10, so whatever fills it must supply two integers.
	/// </summary>
	public const int MSG_MAPDUNGEONSTAGENUM				= 100207;// %02d/%02d
	//----依頼情報メッセージ
	public const int MSG_MAPDUNGEONCHECKENEMYLV			= 100210;// モンスター最大LV
	public const int MSG_MAPDUNGEONCHECKENEMYLVATTR		= 100211;// モンスター属性豊富
	
	
	//==================================================
	//修練メッセージ
	//==================================================
	public const int MSG_TRAINRESULTDEFINFO				= 100300;// 訓練　結果リザルトウィンドウ　基本強化文言
	/// <summary>
	/// Training result lines use 100300–100307, and the selection and limit texts start at 100310
	/// and run to 100315. That leaves 100308–100309 between the two groups.
	/// </summary>
	public const int MSG_TRAINRESULTLVUPINFO			= 100301;// 訓練　結果リザルトウィンドウ　Lv文言
	public const int MSG_TRAINRESULTLVUPPHYSICATK		= 100302;// 訓練　結果リザルトウィンドウ　物理攻撃力
	public const int MSG_TRAINRESULTLVUPMAGICATK		= 100303;// 訓練　結果リザルトウィンドウ　魔法攻撃力
	public const int MSG_TRAINRESULTLVUPPHYSICDEF		= 100304;// 訓練　結果リザルトウィンドウ　物理防御力
	public const int MSG_TRAINRESULTLVUPMAGICDEF		= 100305;// 訓練　結果リザルトウィンドウ　魔法防御力
	public const int MSG_TRAINRESULTRATEUP				= 100306;// 訓練　結果リザルトウィンドウ　育成率文言
	public const int MSG_TRAINRESULTVALUE				= 100307;// 訓練　結果リザルトウィンドウ　与えた経験値
	public const int MSG_TRAININFOSELMATERIAL			= 100310;// 訓練　精霊選択　訓練中カードは選択できません
	public const int MSG_TRAININFOFIXMATERIAL			= 100311;// 訓練　精霊選択　ＩＤ固定時のメッセージ
	public const int MSG_TRAININFOSELBASE				= 100312;// 訓練　母体精霊選択　該当なし時の文言
	public const int MSG_TRAINRESULTLIMITUPTEXT			= 100313;// 訓練　訓練結果リミット突破テキスト
	public const int MSG_TRAINSELEXECLIMIT				= 100314;// 訓練　リミット突破可能表示
	public const int MSG_TRAINREACHEDMAXLV				= 100315;// 母体精霊がマックスだった場合の文言
	
	//==================================================
	//祈祷メッセージ
	//==================================================
	public const int MSG_EVORESULTINFO					= 100400;// 祈祷　結果リザルトウィンドウ　基本強化文言
	/// <summary>
	/// Prayer text follows the same layout as training, with results at 100400–100407 and selection
	/// refusals at 100410–100414. The two layouts are not offset by a fixed 100, though: the
	/// training result ends at 100307 but includes a rate line that has no prayer equivalent here.
	/// </summary>
	public const int MSG_EVORESULTLV					= 100401;// 祈祷　結果リザルトウィンドウ　Lv文言
	public const int MSG_EVORESULTADDON					= 100402;// 祈祷　結果リザルトウィンドウ　スロット文言
	public const int MSG_EVORESULTPHYSICATK				= 100403;// 祈祷　結果リザルトウィンドウ　物理攻撃力
	public const int MSG_EVORESULTMAGICATK				= 100404;// 祈祷　結果リザルトウィンドウ　魔法攻撃力
	public const int MSG_EVORESULTPHYSICDEF				= 100405;// 祈祷　結果リザルトウィンドウ　物理防御力
	public const int MSG_EVORESULTMAGICDEF				= 100406;// 祈祷　結果リザルトウィンドウ　魔法防御力
	public const int MSG_EVORESULTVALUE					= 100407;// 祈祷　結果リザルトウィンドウ　結果値
	public const int MSG_EVOSELMAXLVCOLOR				= 100410;// 祈祷　祈祷精霊選択　精霊色選択不可文言
	public const int MSG_EVOSELSLOTCOLOR				= 100411;// 祈祷　祈祷精霊選択　精霊色選択不可文言
	public const int MSG_EVOSELMAXLVMAX					= 100412;// 祈祷　祈祷精霊選択　Lv選択不可文言
	public const int MSG_EVOSELSLOTMAX					= 100413;// 祈祷　祈祷精霊選択　スロット選択不可文言
	public const int MSG_EVOSELBASE						= 100414;// 祈祷　祈祷精霊選択　該当なし文言
	
	//==================================================
	//付与メッセージ
	//==================================================
	public const int MSG_ADDONRESULTSUCCESSINFO			= 100500;// 付与結果リザルトウィンドウ　成功属性文言
	/// <summary>
	/// Enhancement results take 100500–100503 and material selection takes 100510–100512.
	/// </summary>
	public const int MSG_ADDONRESULTSUCCESSLV			= 100501;// 付与結果リザルトウィンドウ　成功レベル文言
	public const int MSG_ADDONRESULTFAILUREINFO			= 100502;// 付与結果リザルトウィンドウ　失敗属性文言
	public const int MSG_ADDONRESULTSUCCESSINFO2		= 100503;// 付与結果リザルトウィンドウ　ランプ表示
	public const int MSG_ADDONSELSTONENUM				= 100510;// 付与結成精霊選択　選択可能付与素材文言
	public const int MSG_ADDONSTONEPRICE				= 100511;// 付与結成精霊選択　付与素材単価文言
	public const int MSG_ADDONSELBASE					= 100512;// 付与結成精霊選択　付与条件該当なし文言
	
	
	//==================================================
	//ガチャメッセージ
	//==================================================
	public const int MSG_GACHABANNERCOST				= 100600;// ガチャバナー文言
	/// <summary>
	/// Gacha banner, player and default-cost texts run without gaps from 100600 to 100605.
	/// </summary>
	public const int MSG_GACHABANNERCOSTSHORT			= 100601;// ガチャバナー費用文言
	public const int MSG_GACHAPLAYERINFO				= 100602;// ガチャプレイヤーのページに載ってる、カード所有者文言
	public const int MSG_GACHAGETTER					= 100603;// 入手すると書いてある文言
	public const int MSG_GACHACOSTDEFAULTCP				= 100604;// Cnkg
	public const int MSG_GACHACOSTDEFAULTRS				= 100605;//枚	
	
	//=============================================================
	//友玉
	//=============================================================
	public const int MSG_FRIENDTAMAMESLISTNORM			= 100700;// 友タマツモ
	/// <summary>
	/// From 100700 to 100707 and at 100710/100711, each list has a NORM text on the even number and
	/// an EMPTY text on the odd one after it. Examples are LIST 100700/100701 and CALL
	/// 100710/100711. GROUPNEW/GROUPSEL at 100708/100709 break the naming but keep the numbering,
	/// and GHOST at 100712 has only a NORM text.
	/// </summary>
	public const int MSG_FRIENDTAMAMESLISTEMPTY			= 100701;// 友タマツモ
	public const int MSG_FRIENDTAMAMESAPPROVALNORM		= 100702;
	public const int MSG_FRIENDTAMAMESAPPROVALEMPTY		= 100703;
	public const int MSG_FRIENDTAMAMESREQUESTNORM		= 100704;
	public const int MSG_FRIENDTAMAMESREQUESTEMPTY		= 100705;
	public const int MSG_FRIENDTAMAMESSEARCHNORM		= 100706;
	public const int MSG_FRIENDTAMAMESSEARCHEMPTY		= 100707;
	public const int MSG_FRIENDTAMAMESGROUPNEW			= 100708;
	public const int MSG_FRIENDTAMAMESGROUPSEL			= 100709;
	public const int MSG_FRIENDTAMAMESCALLNORM			= 100710;
	public const int MSG_FRIENDTAMAMESCALLEMPTY			= 100711;
	public const int MSG_FRIENDTAMAMESGHOSTNORM			= 100712;
	public const int MSG_FRIENDTAMAMESCHATFRIENDSEL		= 100713;
	/// <summary>
	/// The last-login texts use 100720–100722. A further last-login entry,
	/// MSG_FRIENDGROUPLASTLOGINTIME2, sits far away at 115003.
	/// </summary>
	public const int MSG_FRIENDGROUPLASTLOGINTIME		= 100720;
	public const int MSG_FRIENDGROUPLASTLOGINNOW		= 100721;
	public const int MSG_FRIENDGROUPLASTLOGINNOWSEC	    = 100722;
	public const int MSG_FRIENDGROUPSELNUM				= 100723;
	public const int MSG_FRIENDGROUPTITLE				= 100724;
	public const int MSG_FRIENDGRUOPCHATINPUTDEFAULT	= 100725;
	/// <summary>
	/// Stands alone in the 100730 slot, between the friend-group block and the 100800 entry.
	/// </summary>
	public const int MSG_QUEST_RESULT_2PRESENT			= 100730;// 依頼リザルトの精霊２体目以降の入手ができなかった表示
	public const int MSG_MAPBGMULTI 					= 100800;
	
	//=============================================================
	//工場メッセージ
	//=============================================================
	public const int	MSG_MENUFACTORYMAINUPGRADEHEADING1		= 101001; //はじめに「アイテム名」を園長が開発し、次に工場班が大量生産を開始します。
	/// <summary>
	/// Upgrade (101001–101003) and production (101004–101006) have the same three-step shape: two
	/// headings, then a confirm-button label. Each production ID is the matching upgrade ID plus 3.
	/// </summary>
	public const int	MSG_MENUFACTORYMAINUPGRADEHEADING2		= 101002; //出来た「アイテム名」は貯蔵ボックスに収納されます。
	public const int	MSG_MENUFACTORYMAINUPGRADECONFIRMBTNLABEL  = 101003;
	public const int	MSG_MENUFACTORYMAINPRODUCTIONHEADING1	= 101004; //「アイテム名」の大量生産を開始します。「アイテム名」の生産中は他のアイテムを生産することは出来ません。
	public const int	MSG_MENUFACTORYMAINPRODUCTIONHEADING2	= 101005; //出来た「アイテム名」は貯蔵ボックスに収納されます。
	public const int	MSG_MENUFACTORYMAINPRODUCTIONCONFIRMBTNLABEL = 101006;
	public const int	MSG_MENUFACTORYMAINRECEIVEBTNLABEL	= 101007;
	public const int	MSG_MENUFACTORYMAINCANCELBTNLABEL	= 101008;
	public const int	MSG_MENUFACTORYCREATENAME			= 101009;
	public const int	MSG_MENUFACTORYCREATETITLE			= 101010;
	public const int 	MSG_MENUFACTORYITEMNUM 				= 101011;
	
	//==================================================
	//リストオブジェクト（基底）のメッセージ
	//==================================================
	public const int 	MSG_CARDOBJHOLDERUNCHECKBEFORESELL				= 101100; // リストアイテムが売却確認前用
	/// <summary>
	/// Each reason a list item can refuse selection has its own ID, from 101100 to 101111, with no
	/// gaps. A new reason would take 101112, since 101120 is already used by the card-selection
	/// block.
	/// </summary>
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEISEQUIPED			= 101101; // リストアイテムが装備済みに使用不可
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEACCESSORY			= 101102; // リストアイテムがアクセサリに使用不可
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEMAXLV				= 101103; // リストアイテムが最大レベルで使用不可
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLENOTEVOLVABLE		= 101104; // リストアイテムが祈祷対象外
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEHASNOSLOTS			= 101105; // 付与スロットがなく付与素材に使用不可
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEADDONMATFILTER		= 101106; // リストアイテムが付与素材として適正でない
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEUNABLETOTRAIN		= 101107; // リストアイテムが修練の対象場合
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLENOADDONATTACHED	= 101108; // リストアイテムが付与素材選択中かつ付与がされてない対象の場合
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEEQUIPEDBYOTHERS	= 101109; // リストアイテムが出陣メンバーに編成されている
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEEQUIPEDINOTHERSET	= 101110; // リストアイテムが他デッキに編成されている
	public const int 	MSG_CARDOBJHOLDERUNSELECTABLEISLOCKED			= 101111; // リストアイテムがロックされている
	//==================================================
	//カード選択画面のメッセージ
	//==================================================
	public const int MSG_CARDSELNOCARD						= 101120; // 精霊を所持していない
	//==================================================
	//贈り箱メニューのメッセージ
	//==================================================
	public const int MSG_MENUPRESENTBOXDAYSBEFORE			= 101200; // day before
	/// <summary>
	/// Remaining-time units here are day, hour and minute at 101200–101202. The mission menu
	/// repeats that order at 101300–101302 and then adds month (101303) and year (101304). Because
	/// of that, the mission IDs do not ascend in order of unit size.
	/// </summary>
	public const int MSG_MENUPRESENTBOXHOURSBEFORE			= 101201; // hour before
	public const int MSG_MENUPRESENTBOXMINUTESBEFORE		= 101202; // minutes before
	public const int MSG_MENUPRESENTBOXITEM0				= 101203; // placeholder for (0) remaining time items
	public const int MSG_MENUPRESENTBOXITEM190GREATER		= 101204; // placeholder for (190 - ) remaining time items
	public const int MSG_MENUPRESENTBOXITEM190LESSER		= 101205; // placeholder for (190 <= ) remaining time items
	public const int MSG_MENUPRESENTBOXREACHLIMIIT			= 101206; // placeholder for items which have reached max time limit
	//==================================================
	//クエストメニュー
	//==================================================
	public const int MSG_MENUMISSIONDAYSBEFORE				= 101300; // day before
	/// <summary>
	/// Mission time units: see the note at the present-box units. Month and year come after
	/// minutes, not before days.
	/// </summary>
	public const int MSG_MENUMISSIONHOURSBEFORE				= 101301; // hour before
	public const int MSG_MENUMISSIONMINUTESBEFORE			= 101302; // minutes before
	public const int MSG_MENUMISSIONMONTHBEFORE				= 101303; // month before
	public const int MSG_MENUMISSIONYEARBEFORE				= 101304; // year before	
	public const int MSG_MENUMISSIONNOMISSION				= 101310; // placeholder for (0) missions, wait for time out
	public const int MSG_MENUMISSIONACHIEVE					= 101311; // placeholder for mission achiementment text
	public const int MSG_MENUMISSIONACCEPTNEW				= 101312; // placeholder for mission waiting for user response to accept new mission
	public const int MSG_MENUMISSIONACCEPTCOMPLETE			= 101313;
	public const int MSG_MENUMISSIONINFOCONFIRM				= 101314;
	//==================================================
	//依頼メニュー
	//==================================================
	public const int MSG_MENUINFOBEGINDUNGEON				= 101400; // placeholder for job instructions
	/// <summary>
	/// The information menu uses three IDs, 101400–101402.
	/// </summary>
	public const int MSG_MENUINFONOMESSAGE					= 101401; // placeholder for no messages in inbox
	public const int MSG_MENUINFOGROUPCHAT					= 101402; // placeholder for group chat selection
	//==================================================
	//同行招待ポップ
	//==================================================
	public const int MSG_MENUPOPUPINVITETITLE				= 101500; // 招待状確認状確認
	/// <summary>
	/// The invite popup uses 101500–101503 for its labels and 101505/101506 for its buttons,
	/// skipping 101504. The join popup's labels are exactly 10 higher (101510–101513), but its
	/// buttons are 101514/101515. Adding 10 to the invite OK button (101505) therefore lands on the
	/// join NG button, not the join OK button.
	/// </summary>
	public const int MSG_MENUPOPUPINVITEINFO				= 101501; // 「XXXXさん」からの「YYYY」
	public const int MSG_MENUPOPUPINVITEPLAYERTITLE			= 101502; // 招待者
	public const int MSG_MENUPOPUPINVITEPLAYERNAME			= 101503; // プレイヤー名
	public const int MSG_MENUPOPUPINVITEBTNOK				= 101505; // 参加する
	public const int MSG_MENUPOPUPINVITEBTNNG				= 101506; // 参加しない
	//----------------------------
	public const int MSG_MENUPOPUPJOINTITLE					= 101510; // 招待状確認状確認
	public const int MSG_MENUPOPUPJOININFO					= 101511; // 「XXXXさん」からの「YYYY」
	public const int MSG_MENUPOPUPJOINPLAYERTITLE			= 101512; // 招待者
	public const int MSG_MENUPOPUPJOINPLAYERNAME			= 101513; // プレイヤー名
	public const int MSG_MENUPOPUPJOINBTNOK					= 101514; // 参加する
	public const int MSG_MENUPOPUPJOINBTNNG					= 101515; // 参加しない
	//----------------------------ブースト
	public const int MSG_MENUPOPUPBOOSTFLORA				= 101516; //フローラマジのブーストが出ています。[%1] に [%2]％出現します。
	/// <summary>
	/// Per their comments, each of 101516–101519 names a different boost but has the same two
	/// slots, a location and a percentage. 101520 has a single slot.
	/// </summary>
	public const int MSG_MENUPOPUPBOOSTEXP					= 101517; //「経験値増加通知」ブーストが出ています。[%1] に [%2]％出現します。
	public const int MSG_MENUPOPUPBOOSTCOMP					= 101518; //「COMP増加通知」ブーストが出ています。[%1] に [%2]％出現します。
	public const int MSG_MENUPOPUPBOOSTDROP					= 101519; //「精霊の納品必要数減少」ブーストが出ています。[%1] に [%2]％出現します。
	public const int MSG_MENUPOPUPBOOSTOVERWRITE			= 101520; //「%01」に

	//==================================================
	//侵入者のメッセージ
	//==================================================
	public const int MSG_MENUINVIBANNERABNAME				= 101570; // 異常なパラメータです！気をつけてください！

	//==================================================
	//精霊がいないエラーメッセージ
	//==================================================
	public const int MSG_MENUNOCARDMSGPREFIXBASETRAIN		= 101600;// ベース精霊としての文言
	/// <summary>
	/// The base-card prefixes for training, prayer and enhancement are 101600–101602. The
	/// material-card prefixes repeat that order at 101603–101605, so each material ID is the
	/// matching base ID plus 3.
	/// </summary>
	public const int MSG_MENUNOCARDMSGPREFIXBASEEVO			= 101601;// ベース精霊としての文言
	public const int MSG_MENUNOCARDMSGPREFIXBASEADDON		= 101602;// ベース精霊としての文言
	public const int MSG_MENUNOCARDMSGPREFIXMATTRAIN		= 101603;// 素材精霊としての文言
	public const int MSG_MENUNOCARDMSGPREFIXMATEVO			= 101604;// 素材精霊としての文言
	public const int MSG_MENUNOCARDMSGPREFIXMATADDON		= 101605;// 素材精霊としての文言
	//==================================================
	//イエメニューのメッセージ
	//==================================================
	public const int MSG_MENUMESSAGENOMESSAGE				= 101700;
	/// <summary>
	/// The home menu's "nothing here" texts are 101700 for messages and 101701 for presents. The
	/// friend texts continue right after, at 101702.
	/// </summary>
	public const int MSG_MENUMESSAGENOPRESENT				= 101701;
	//----------------------------------- 友タマ
	public const int MSG_FRIENDMESSAGENOCHATROOM			= 101702;
	public const int MSG_FRIENDMESSAGENOFRIEND				= 101703;
	public const int MSG_FRIENDMESSAGENOACCEPTED			= 101704;
	public const int MSG_FRIENDMESSAGENOREQUEST				= 101705;
	public const int MSG_FRIENDMESSAGENOTFOUND				= 101706;
	public const int MSG_FRIENDMESSAGECHATEXIT				= 101707;
	/// <summary>
	/// The chat-room sharing texts run from 101720 to 101727: an icon and title, four content lines
	/// (101722–101725), then the copy and share address texts.
	/// </summary>
	public const int MSG_CHATROOMLINKICON					= 101720;
	public const int MSG_CHATROOMLINKTITLE					= 101721;
	public const int MSG_CHATROOMLINKCONTENTLINE			= 101722;
	public const int MSG_CHATROOMLINKCONTENTFACEBOOK		= 101723;
	public const int MSG_CHATROOMLINKCONTENTTWITTER			= 101724;
	public const int MSG_CHATROOMLINKCONTENTCOPY			= 101725;
	public const int MSG_CHATROOMCOPYURL					= 101726;
	public const int MSG_CHATROOMSHAREURL					= 101727; 
	
	//==================================================
	//贈り箱結果リザルトメッセージ
	//==================================================
	
	public const int MSG_RESULTKBOXDESCRIPTION				= 101800;// 該当カード数文言
	/// <summary>
	/// The key-box result texts fill 101800–101805. The reward titles continue at 101806/101807,
	/// and the level-up lines follow at 101808.
	/// </summary>
	public const int MSG_RESULTKBOXDESCRIPTIONNOITEM		= 101801;// 該当ボックス無メッセージ
	public const int MSG_RESULTKBOXITEMCOUNT				= 101802;// 黄金の鍵を使いますか？
	public const int MSG_RESULTKBOXITEMCOUNTNOITEM			= 101803;// 所持数が足りません
	public const int MSG_RESULTKBOXITEMCOUNTFAILED			= 101804;// 贈り箱宝物の儀を開けれなかった。理由は表示してるもの
	public const int MSG_RESULTKBOXUSEKEYBTN				= 101805;// 鍵を使って開ける場合の確認
	public const int MSG_RESULTPROGRESSREWARDTITLE	= 101806;// 印がつます
	public const int MSG_RESULTREWARDNEWITEMTITLE	= 101807;// ツボを取得ました
	
	/// <summary>
	/// There is one level-up line per value, 101808–101811. The CP shortage text follows at 101812.
	/// </summary>
	public const int MSG_RESULTLVUPMSGSTP			= 101808;// ST文言
	public const int MSG_RESULTLVUPMSGCOST			= 101809;// 召喚コスト文言
	public const int MSG_RESULTLVUPMSGHP			= 101810;// HP文言
	public const int MSG_RESULTLVUPMSGRECOVER		= 101811;// 全回復文言
	
	public const int MSG_RESULTKBOXNOTENUFCP		= 101812;// CPが足りてない

	/// <summary>
	/// The quest-result bonus labels are contiguous at 101813–101815 and close the 101800 block.
	/// </summary>
	public const int MSG_RESULTBONUSEXP				= 101813; // 依頼リザルトのボーナス表記での「経験値」が対象
	public const int MSG_RESULTBONUSFLORA			= 101814; // フローラマジが対象
	public const int MSG_RESULTBONUSMULTI			= 101815;
	
	public const int MSG_HOMECALLNOTENUFSTP			= 101850; // STP

	/// <summary>
	/// The warehouse sell warning (101900) comes before the sell dialog (101901).
	/// </summary>
	public const int MSG_MENUWAREHOUSECARDSELLWARNING	= 101900;
	public const int MSG_MENUWAREHOUSECARDSELLDIALOG	= 101901;
	
	public const int MSG_MENULOGINBONUSMONTH			= 102200; // 月
	
	/// <summary>
	/// The shop texts use 102300–102303, and a number in that range always refers to the shop.
	/// </summary>
	public const int MSG_MENUSHOPSELBUY					= 102300; // 購入する個数を選んでください	
	public const int MSG_MENUSHOPSELBUYLIMIT			= 102301; // 購入制限あり	
	public const int MSG_MENUSHOPSTOCKTITLE			    = 102302; // 在庫	
	public const int MSG_MENUSHOPBTNEXCHANGE			= 102303; // 交換する
  
	/// <summary>
	/// The home menu uses 102400/102401 and the tutorial uses 102500–102502, so each takes its own
	/// hundred.
	/// </summary>
	public const int MSG_MENUHOMEACTORINFO				= 102400;
	public const int MSG_MENUHOMEMISSIONINFO			= 102401;
	public const int MSG_MENUTUTORIALBTNNEXT			= 102500;
	public const int MSG_MENUTUTORIALBTNOK				= 102501;
	public const int MSG_MENUTUTORIALENDTITLE			= 102502;
	//==================================================
	//各メニューポップアップのメッセージ
	//==================================================
	public const int MSG_CPPURCHASEPRICE				= 102600;
	/// <summary>
	/// The CP purchase popup has a price text at 102600 and an information text at 102601.
	/// </summary>
	public const int MSG_CPPURCHASEINFO					= 102601;


	/// <summary>
	/// The account-transfer texts take 103000–103003, with a title, two labels and a menu
	/// declaration.
	/// </summary>
	public const int MSG_TITLEACCTRANSFERDECLARATION	= 103000;
	public const int MSG_ACCTRANSFERLBL					= 103001;
	public const int MSG_ACCTRANSFERINPUTLBL			= 103002;
	public const int MSG_MENUACCTRANSFERDECLARATION		= 103003;
	
	
	/// <summary>
	/// There are three info headings, 103100–103102, for facility, result and work.
	/// </summary>
	public const int	MSG_ACTIONEXITINFOACTION		= 103100; // 施設情報
	public const int	MSG_ACTIONEXITINFORESULT		= 103101; // 結果情報
	public const int	MSG_ACTIONEXITINFOEXIT			= 103102; // 作業情報

	//==================================================
	// WebView
	//==================================================
	public const int	MSG_URLTOTALINFO				= 104000; // TOP PAGE
	/// <summary>
	/// The WebView page keys run from 104000 to 104008 without gaps. Each is an int, so the page
	/// address it stands for is not held in this class.
	/// </summary>
	public const int	MSG_URLINVITATION				= 104001; // INVITATION PAGE
	public const int	MSG_URLVARIOUSNEWS				= 104002; // ANOUNCEMENTS
	public const int	MSG_URLGACHAPROBABILITYTABLE	= 104003; // GACHA
	public const int	MSG_URLSERIALCODE				= 104004;
	public const int	MSG_URLCPPURCHASEBUSINESSACT	= 104005; // PURCHASE BUSINESS ACT
	public const int	MSG_URLUSERAGREEMENT			= 104006;
	public const int	MSG_URLMAINTENANCE				= 104007;
	public const int	MSG_URLVERSIONUP				= 104008;
	//==================================================
	// 牡丹餅アイコン
	//==================================================
	public const int	MSG_ITEMBASENAMEFLORA			= 105000; // 牡丹餅の名前　MC
	/// <summary>
	/// For FLORA, GP and CP, the name sits on the even number and the description on the odd one
	/// after it (105000/105001, 105002/105003, 105004/105005). STP has only a name, at 105006.
	/// </summary>
	public const int	MSG_ITEMBASETEXTFLORA			= 105001; // 牡丹餅の内容　MC
	public const int	MSG_ITEMBASENAMEGP				= 105002; // 牡丹餅の名前　COMP
	public const int	MSG_ITEMBASETEXTGP				= 105003; // 牡丹餅の内容　COMP
	public const int	MSG_ITEMBASENAMECP				= 105004; // 牡丹餅の名前　CP
	public const int	MSG_ITEMBASETEXTCP				= 105005; // 牡丹餅の内容　CP
	public const int	MSG_ITEMBASENAMESTP				= 105006; // 牡丹餅の名前　STP
	//==================================================
	// キャラ作成画面
	//==================================================
	public const int	MSG_CHARACREATIONNAMEEMPTY		= 105500; // 召喚士名がないメッセージ
	/// <summary>
	/// The name-entry texts for character creation use 105500–105505, including the empty, taken
	/// and too-long cases.
	/// </summary>
	public const int	MSG_CHARACREATIONNAMEALRIGHT	= 105501; // すでに使用されている名前を入力するメッセージ
	public const int	MSG_CHARACREATIONNAMEENTERING	= 105502; // 召喚士名を入力するメッセージ
	public const int	MSG_CHARACREATIONINTRO			= 105503; // イントロ
	public const int	MSG_CHARACREATIONNAMENOTICE		= 105504;
	public const int	MSG_CHARACREATIONNAMEMAX		= 105505; // 最大文字数未満で入力してくださいメッセージ
	//==================================================
	// 凡例効果時間延長確認
	//==================================================
	public const int	MSG_ACTCONTINUECPTITLE			= 106000;
	/// <summary>
	/// There are two continue titles, for CP (106000) and elixir (106001), followed by the message
	/// and the no-CP message.
	/// </summary>
	public const int	MSG_ACTCONTINUEELIXIRTITLE		= 106001;
	public const int	MSG_ACTCONTINUEMSG				= 106002;
	public const int	MSG_ACTCONTINUEMSGNOCP			= 106003;
	//==================================================
	// ファイル名
	//==================================================
	public const int	MSG_FILEMENUHOMEBG				= 107000;
	/// <summary>
	/// Per the section heading, these three IDs select file names rather than display text.
	/// </summary>
	public const int	MSG_FILEMENUHOMEBGFRONT			= 107001;
	public const int	MSG_FILEMENUHOMEEFF				= 107002;
	//==================================================
	// UserInformationDialog
	//==================================================
	public const int	MSG_USERINFOTOP					= 107500;
	/// <summary>
	/// The user-info dialog IDs skip 107503 and 107504. Its titles run from 107506 to 107511.
	/// </summary>
	public const int	MSG_USERINFOADDRINPUTDEFAULT	= 107501;
	public const int	MSG_USERINFOADDRCURRADDR		= 107502;
	public const int	MSG_USERINFOGETCPPENDINGTEXT	= 107505;
	public const int	MSG_USERINFOTITLE				= 107506;
	public const int	MSG_USERINFOTITLEMAIL			= 107507;
	public const int	MSG_USERINFOTITLEHISTORY		= 107508;
	public const int	MSG_USERINFOTITLECHANGEAGE		= 107509;
	public const int	MSG_USERINFOTITLEBIRTH			= 107510;
	public const int	MSG_USERINFOTITLELICENSE		= 107511;
	
	//──────────────────────────────────────────
	// ローカルプッシュ
	//──────────────────────────────────────────
	public const int	MSG_PUSHTITLESTPFULL			= 108000;
	/// <summary>
	/// Each local push has a title on the even number and a message on the odd one after it. The
	/// four pairs run from 108000/108001 to 108006/108007.
	/// </summary>
	public const int	MSG_PUSHMESSAGESTPFULL			= 108001;
	public const int	MSG_PUSHTITLEMAGICCOMP			= 108002;
	public const int	MSG_PUSHMESSAGEMAGICCOMP		= 108003;
	public const int	MSG_PUSHTITLEDRUGCOMP			= 108004;
	public const int	MSG_PUSHMESSAGEDRUGCOMP			= 108005;
	public const int	MSG_PUSHTITLEINVITE				= 108006;
	public const int	MSG_PUSHMESSAGEINVITE			= 108007;

	//==================================================
	//　メッセージ中の色
	//==================================================
	public const int MSG_MESWHITECOLORBASE				= 109000;
	/// <summary>
	/// The white-background colour IDs run from BASE at 109000 to ATTRDARK at 109011.
	/// </summary>
	public const int MSG_MESWHITECOLORITEM				= 109001;
	public const int MSG_MESWHITECOLORSKILL				= 109002;
	public const int MSG_MESWHITECOLORADDON				= 109003;
	public const int MSG_MESWHITECOLORWARNING			= 109004;
	public const int MSG_MESWHITECOLORIMPORTANT			= 109005;
	public const int MSG_MESWHITECOLORATTRNO			= 109006;
	public const int MSG_MESWHITECOLORATTRFIRE			= 109007;
	public const int MSG_MESWHITECOLORATTRSTORM			= 109008;
	public const int MSG_MESWHITECOLORATTRWATER			= 109009;
	public const int MSG_MESWHITECOLORATTRHOLY			= 109010;
	public const int MSG_MESWHITECOLORATTRDARK			= 109011;
	
	/// <summary>
	/// The black set mirrors the white set at +100, with the same name order. For example, ATTRFIRE
	/// is 109007 in white and 109107 in black, so a new colour needs an entry in both sets at
	/// matching offsets.
	/// </summary>
	public const int MSG_MESBLACKCOLORBASE				= 109100;
	public const int MSG_MESBLACKCOLORITEM				= 109101;
	public const int MSG_MESBLACKCOLORSKILL				= 109102;
	public const int MSG_MESBLACKCOLORADDON				= 109103;
	public const int MSG_MESBLACKCOLORWARNING			= 109104;
	public const int MSG_MESBLACKCOLORIMPORTANT			= 109105;
	public const int MSG_MESBLACKCOLORATTRNO			= 109106;
	public const int MSG_MESBLACKCOLORATTRFIRE			= 109107;
	public const int MSG_MESBLACKCOLORATTRSTORM			= 109108;
	public const int MSG_MESBLACKCOLORATTRWATER			= 109109;
	public const int MSG_MESBLACKCOLORATTRHOLY			= 109110;
	public const int MSG_MESBLACKCOLORATTRDARK			= 109111;

	//==================================================
	//	サーバーメッセージその１
	//==================================================
	public const int MSG_SERVER_SYNERGY					= 110001;//シナジー

	//---------ミッションの完了メール文---------//
	public const int MSG_SERVER_MISSIONACHIVEMENT		= 110010;//ミッションの完了後、メールのタイトルに挿入される文章
	/// <summary>
	/// The mission completion mail uses a title insert (110010) and three body variants
	/// (110011–110013).
	/// </summary>
	public const int MSG_SERVER_MISSIONREWARDITEM		= 110011;//ミッションの報酬が素材の場合の文章
	public const int MSG_SERVER_MISSIONREWARDSTATUS		= 110012;//ミッションの報酬がステータスの値（COMP,CP,魂玉）の場合の文章
	public const int MSG_SERVER_MISSIONREWARDONE		= 110013;//プレゼントの数が１の場合に挿入される文章

	//---------シナジー名---------//
	public const int MSG_SERVER_SYNERGY_POWER_S			= 110030;// 力S
	/// <summary>
	/// There are three sizes, S, M and L, at consecutive IDs 110030–110032, ascending with size.
	/// </summary>
	public const int MSG_SERVER_SYNERGY_POWER_M			= 110031;// 力M
	public const int MSG_SERVER_SYNERGY_POWER_L			= 110032;// 力L

	//------シナジー設定時のゴースト文言-------//
	public const int MSG_SERVER_GHOST_FRIEND			= 110100;// 友人だった場合の文言
	/// <summary>
	/// The ghost text has one ID for a friend (110100) and one for any other player (110101).
	/// </summary>
	public const int MSG_SERVER_GHOST_PLAYER			= 110101;// プレイヤーだった場合の文言

	//------クエスト制限文言-------//
	public const int MSG_SERVER_QUESTLIMIT_LEVEL		= 110200;// レベル制限
	/// <summary>
	/// There is one quest restriction per kind (level, attribute, type), at 110200–110202.
	/// </summary>
	public const int MSG_SERVER_QUESTLIMIT_ATTR			= 110201;// 属性制限
	public const int MSG_SERVER_QUESTLIMIT_WTYPE		= 110202;// 種類制限

	//------クエストメール文言-------//
	public const int MSG_SERVER_QUEST_DROPPRESENT		= 110230;// クエスト初回報酬時のメール本文

	//-------加工失敗文言------//
	public const int MSG_SERVER_FACTORY_ADDONFAILED		= 110300;

	//-------デフォルトプレーやネームメッセージ------//
	public const int MSG_SERVER_DEFAULTPLAYERMESSAGE	= 110350;

	//-------共通運用文言（デバッグカード、魂玉購入時）------//
	public const int	MSG_SERVER_DEFINE_OPERATION		= 110400;

	//-------共通運用文言（贈り箱メッセージ）------//
	public const int	MSG_SERVER_MAIL_GHOSTPOINT					= 110500;
	/// <summary>
	/// Each mail kind has a body on the lower number and a title on the one after it: ghost point
	/// 110500/110501, purchase 110502/110503, good point 110510/110511, invite 110520/110521. The
	/// sender text sits at the end of the band, at 110599.
	/// </summary>
	public const int	MSG_SERVER_MTITLE_GHOSTPOINT				= 110501;
	public const int	MSG_SERVER_MAIL_PURCHASE					= 110502;
	public const int	MSG_SERVER_MTITLE_PURCHASE					= 110503;
	public const int	MSG_SERVER_MAIL_GOODPOINT					= 110510;
	public const int	MSG_SERVER_MTITLE_GOODPOINT					= 110511;
	public const int	MSG_SERVER_MAIL_ATOMINVITE					= 110520;
	public const int	MSG_SERVER_MTITLE_ATOMINVITE				= 110521;
	public const int	MSG_SERVER_MAILFROM_MANAGER					= 110599;

	//--------魂玉購入年齢制限警告メッセージ------//
	public const int	MSG_SERVER_PURCHASE_AGELIMIT_HEAD			= 110600;
	/// <summary>
	/// The age-limit warning is split into a head, body and foot at 110600–110602, followed by a
	/// warning and an over-limit text.
	/// </summary>
	public const int	MSG_SERVER_PURCHASE_AGELIMIT_BODY			= 110601;
	public const int	MSG_SERVER_PURCHASE_AGELIMIT_FOOT			= 110602;
	public const int	MSG_SERVER_PURCHASE_AGELIMIT_WARNING		= 110603;
	public const int	MSG_SERVER_PURCHASE_AGELIMIT_OVER			= 110604;

	//--------魂玉購入課金決済メッセージ-------//
	public const int	MSG_SERVER_PURCHASE_CP						= 110610; // 魂玉購入画面
	/// <summary>
	/// The purchase screen is 110610, and the error and status texts fill 110620–110627 with no
	/// gaps.
	/// </summary>
	public const int	MSG_SERVER_PURCHASE_NETWORKERROR			= 110620; // ネットワークエラー
	public const int	MSG_SERVER_PURCHASE_AGEAUTHERROR			= 110621; // 年齢
	public const int	MSG_SERVER_PURCHASE_PAYMENTERROR			= 110622; // 決済
	public const int	MSG_SERVER_PURCHASE_OTHERERROR				= 110623; // その他
	public const int	MSG_SERVER_PURCHASE_PAYMENTCHECKING		= 110624; // 決済状態確認中
	public const int	MSG_SERVER_PURCHASE_PAYMENTHAS				= 110625; // 魂玉加算エラー		
	public const int	MSG_SERVER_PURCHASE_PAYMENTUNAUTH			= 110626; // 年齢確認エラー
	public const int	MSG_SERVER_PURCHASE_PAYMENTAGELIMIT		= 110627; // 料金制限エラー
																  
	//==================================================
	//	ソーシャルメディアメニュー
	//==================================================
	public const int	MSG_SOCIALMEDIATITLE				= 111001;
	/// <summary>
	/// The social media IDs skip 111004, so the invite address text is 111005.
	/// </summary>
	public const int	MSG_SOCIALMEDIACONTENT				= 111002;
	public const int	MSG_SOCIALMEDIAICON					= 111003;
	public const int	MSG_SOCIALMEDIAINVIURL				= 111005;

	//==================================================
	//	各種メッセージメニュー資料用
	//==================================================
	public const int	MSG_COMMONMISCSERIESTITLE			= 112000;
	/// <summary>
	/// The shared labels for series, skill, summoner, lock, unlock and parts use 112000–112005.
	/// </summary>
	public const int	MSG_COMMONMISCSKILLTITLE			= 112001;
	public const int	MSG_COMMONMISCSUMMONERTITLE			= 112002;
	public const int	MSG_COMMONMISCLOCKLBL				= 112003;
	public const int	MSG_COMMONMISCUNLOCKLBL				= 112004;
	public const int	MSG_COMMONMISCSERIESPARTSLBL			= 112005;
	//==================================================
	//	ソケット通信エラーテキスト
	//==================================================
	public const int	MSG_SOCKET_EXCEPTION					= 113001;
	
	//==================================================
	//	ミッションボタン文章
	//==================================================
	public const int	MSG_MISSIONBUTTONORDERRECEIVE		= 113501;//依頼をうける
	/// <summary>
	/// There are three mission buttons, 113501–113503, starting one above the 113500 boundary.
	/// </summary>
	public const int	MSG_MISSIONBUTTONOK					= 113502;//了解
	public const int	MSG_MISSIONBUTTONSELECT				= 113503;//選択する
	
	//==================================================
	//英語
	//==================================================

	//──────────────────────────────────────
	//	時間
	//──────────────────────────────────────
	public const int	MSG_TIME_BEFORE						= 114000;	//前
	/// <summary>
	/// The single time units ascend from year (114002) to second (114007). The words for before and
	/// after are 114000 and 114001.
	/// </summary>
	public const int	MSG_TIME_AFTER						= 114001;	//後
	public const int	MSG_TIME_YEAR						= 114002;	//年
	public const int	MSG_TIME_MONTH						= 114003;	//月
	public const int	MSG_TIME_DAY						= 114004;	//日
	public const int	MSG_TIME_HOUR						= 114005;	//時
	public const int	MSG_TIME_MINUTE						= 114006;	//分
	public const int	MSG_TIME_SECOND						= 114007;	//秒
	/// <summary>
	/// The combined units pair each unit with the next smaller one, from year-month (114008) to
	/// minute-second (114012).
	/// </summary>
	public const int	MSG_TIME_YEAR_MONTH					= 114008;	//年月
	public const int	MSG_TIME_MONTH_DAY					= 114009;	//月日
	public const int	MSG_TIME_DAY_HOUR					= 114010;	//日時
	public const int	MSG_TIME_HOUR_MINUTE				= 114011;	//時分
	public const int	MSG_TIME_MINUTE_SECOND				= 114012;	//分秒

	//──────────────────────────────────────
	//	Line連携
	//──────────────────────────────────────
	public const int	MSG_LINE_INVITATION					= 115001; // ライン招待文言
	/// <summary>
	/// The LINE invitation uses two IDs, 115001 and 115002. The friend last-login entry follows at
	/// 115003.
	/// </summary>
	public const int	MSG_LINE_INVITATION_NUMBER			= 115002; // ライン招待文言

	//──────────────────────────────────────
	//	フレンド他
	//──────────────────────────────────────
	public const int	MSG_FRIENDGROUPLASTLOGINTIME2		= 115003;//最終ログイン
}
