/// <summary>
/// Holds integer identifiers for draw campaigns as public constants, so every rule here lives in
/// the values themselves. Related campaigns share a leading block of digits and differ only in the
/// last two. The constants are neither sorted nor grouped by value, so code that needs ordering
/// must sort the numbers itself. Because they are const, their values are copied into each caller
/// at compile time, so changing one means rebuilding everything that references it.
/// </summary>
public class GachaDef { 
	public const int NORMAL = 1000000; // 通常CP
	public const int RARE_STONE_SRSSR_FIRST_ONLY = 4000400; // レア確率アップガチャ(初回のみ) SR 34.5%
	/// <summary>
	/// Declared among the 4000400 and 40012xx entries but valued in the 40059xx range; declaration
	/// order says nothing about value, so look identifiers up by value, not by position.
	/// </summary>
	public const int RARE_CP_1TIME1DAY = 4005900; // 武器借りれるガチャ1日1回回せる
	/// <summary>
	/// The SD set fills 4001200 to 4001202 and then jumps to 4001210 for its ten-pull entry, which
	/// keeps single draws and ten-pull draws in separate two-digit ranges of one block.
	/// </summary>
	public const int RARE_STONE_SD = 4001200; // ガチャテスト用
	public const int RARE_CP_FIRST_ONLY_SD = 4001201; // ガチャ確認用
	public const int RARE_CP_SD = 4001202; // SD用レアCP出現率UPガチャ(10連ガチャ禁止)
	public const int RARE_CP10_SD = 4001210; // SD用レアCP出現率UPガチャ10(10連ガチャ1回のみ)
	public const int RARE_STONE_SD_20151211 = 4001900; // 武器召喚(昼の部)
	public const int RARE_CP_FIRST_ONLY_SD_20151211 = 4001901; // 武器召喚【1回回せるガチャ】(昼の部)
	public const int RARE_CP_SD_20151211 = 4001902; // 武器召喚得意な高レアリティが当たりやすい【単発】(昼の部)
	public const int RARE_CP10_FIRST_ONLY_SD_20151211 = 4001903; // 武器召喚【10連回せるガチャ】(昼の部)
	public const int RARE_CP10_SD_20151211 = 4001904; // 武器召喚得意な高レアリティが当たりやすい【1日10連1回まで】(昼の部)
	/// <summary>
	/// Its value 4001215 belongs to the 40012xx block of RARE_CP10_SD, not the 40019xx block around
	/// it. Every value in this class is distinct; a duplicate would make two campaigns
	/// indistinguishable, and a switch listing both would fail to compile.
	/// </summary>
	public const int RARE_CP10_SD_20151214 = 4001215; // 武器確率アップC【10連】(夜の部)
	public const int FIRE_STONE_SD_20151215 = 4002300; // 武器召喚(昼の部)
	public const int FIRE_CP_FIRST_ONLY_SD_20151215 = 4002301; // 武器召喚【1回回せるガチャ】(昼の部)
	public const int FIRE_CP_SD_20151215 = 4002302; // 武器召喚得意な高レアリティが当たりやすい【単発】(昼の部)
	public const int FIRE_CP10_SD_20151215 = 4002310; // 武器召喚得意な高レアリティが当たりやすい【1日10連1回まで】(昼の部)
	public const int STORM_STONE_20151222 = 4002400; // 武器召喚【AランクアップCP】
	public const int STORM_CP_FIRST_ONLY_20151222 = 4002401; // 武器CP【1回回せるガチャ】
	public const int STORM_CP_20151222 = 4002402; // 武器召喚(第13回::S選抜武器召喚【単発】)
	/// <summary>
	/// Here the first-only ten-pull is 03 and the repeatable one is 10, while WATER and later sets
	/// use 10 and 11, so the final two digits do not map to one kind of draw across sets; compare
	/// whole constants rather than value % 100.
	/// </summary>
	public const int STORM_CP10_FIRST_ONLY_20151222 = 4002403; // 武器CP【10連回せるガチャ】
	public const int STORM_CP10_20151222 = 4002410; // 武器召喚(第13回::S選抜武器召喚【10連1回まで】)
	public const int WATER_STONE_20151228 = 4003500; // アサルソードガチャ(水属性)
	public const int WATER_CP_FIRST_ONLY_20151228 = 4003501; // アサルソードガチャ

	// 水属性CP
	public const int WATER_CP_20151228 = 4003502; // 水属性CP【単発】
	public const int WATER_CP10_FIRST_ONLY_20151228 = 4003510;
	public const int WATER_CP10_20151228 = 4003511;
	public const int RARE_STONE_20160105 = 4001600; // 晶雷の武器召喚石(SRSSR確定ガチャ)
	public const int RARE_CP_FIRST_ONLY_20160105 = 4001601; // 晶雷CP(初回確定1回召喚)
	public const int RARE_CP_20160105 = 4001602; // 晶雷CP(単発)
	public const int RARE_CP10_FIRST_ONLY_20160105 = 4001610; // 晶雷CP(初回確定1回10連召喚)
	public const int RARE_CP10_20160105 = 4001611; // 晶雷CP/10連
	public const int DARK_STONE_20160112 = 4003700; // イブキ【杖】
	public const int DARK_CP_1ST_ONLY_20160112 = 4003701; // 初回確定1回召喚
	public const int DARK_CP_20160112 = 4003702; // 1回召喚
	public const int DARK_CP10_1ST_ONLY_20160112 = 4003710; // 10連初回確定1回召喚
	public const int DARK_CP10_20160112 = 4003711; // 10連1回まで
	public const int ITEM_STONE_20160118 = 4004100; // Nランクアップ武器召喚(※66-70武器専用もclass_idを変えて使用する)
	public const int ITEM_CP_1ST_ONLY_20160118 = 4004101; // Nランクアップ(初回確定)
	public const int ITEM_CP_20160118 = 4004102; // Nランクアップ(1回召喚)
	public const int ITEM_CP10_1ST_ONLY_20160118 = 4004110; // Nランクアップ初回確定
	public const int ITEM_CP10_20160118 = 4004111; // Nランクアップ(10連)
	public const int SHINE_STONE_20160126 = 4004800; // 武器召喚(光)
	public const int SHINE_CP_1TIME1DAY_20160126 = 4004801; // 武器召喚(光)
	public const int SHINE_CP_20160126 = 4004802; // 第13回-II

	// (第13回-III:SARE武器召喚)
	public const int SHINE_CP10_1ST_ONLY_20160126 = 4004810; // 光CP(初回確定・10連召喚)
	public const int SHINE_CP10_20160126 = 4004811; // 光CP(10連召喚】)
	public const int FIRE_STONE_20160201 = 4005800; // 炎属性召喚石
	public const int FIRE_CP_1ST_ONLY_20160201 = 4005801; // 初回確定1回召喚
	public const int FIRE_CP_20160201 = 4005802;
	public const int FIRE_CP_10_1ST_ONLY_20160201 = 4005810; // 炎CP(10連初回確定ガチャ)
	/// <summary>
	/// The only set with three ten-pull entries (4005810, 4005811, 4005812) and the only 2ND_ONLY
	/// identifier.
	/// </summary>
	public const int FIRE_CP_10_2ND_ONLY_20160201 = 4005811; // 炎CP(10連回1回のみ確定)
	public const int FIRE_CP_10_20160201 = 4005812; // 炎CP(10連ガチャ)
	public const int RARE_STONE_20160209 = 4006400; // 晶雷武器召喚石

	// (第23回-Ⅲ:SARE武器召喚)
	public const int RARE_CP_1ST_ONLY_20160209 = 4006401; // 晶雷CP(初回確定・単発召喚)
	public const int RARE_CP_20160209 = 4006402; // 晶雷CP(単発召喚)
	public const int RARE_CP10_1ST_ONLY_20160209 = 4006410; // 晶雷CP(初回確定・10連召喚)
	public const int RARE_CP10_20160209 = 4006411; // 晶雷CP(10連召喚)
	/// <summary>
	/// The nine STARTDASH steps are consecutive, so step n is 5001100 + n; for example, STEPUP4 =
	/// 5001104. Adding 1 to move to the next step stays in the series only up to STEPUP9 (5001109),
	/// since no 5001110 is defined.
	/// </summary>
	public const int EVENT_STARTDASH_STEPUP1 = 5001101; // ステップアップ1回目
	public const int EVENT_STARTDASH_STEPUP2 = 5001102; // ステップアップ2回目
	public const int EVENT_STARTDASH_STEPUP3 = 5001103; // ステップアップ3回目
	public const int EVENT_STARTDASH_STEPUP4 = 5001104; // ステップアップ4回目
	public const int EVENT_STARTDASH_STEPUP5 = 5001105; // ステップアップ5回目
	public const int EVENT_STARTDASH_STEPUP6 = 5001106; // ステップアップ6回目
	public const int EVENT_STARTDASH_STEPUP7 = 5001107; // ステップアップ7回目
	public const int EVENT_STARTDASH_STEPUP8 = 5001108; // ステップアップ8回目
	public const int EVENT_STARTDASH_STEPUP9 = 5001109; // ステップアップ9回目
	/// <summary>
	/// Each DAYd_STEPs is 5003000 + 10·(d−1) + (s−1); for example, DAY3_STEP5 gives 5003000 + 20 +
	/// 4 = 5003024. Each day uses seven of its ten slots, so adding 1 after a STEP7 (5003006 + 1 =
	/// 5003007) lands on no constant instead of the next day's first step.
	/// </summary>
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP1 = 5003000; // ステップ1【1回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP2 = 5003001; // ステップ1【2回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP3 = 5003002; // ステップ1【3回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP4 = 5003003; // ステップ1【4回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP5 = 5003004; // ステップ1【5回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP6 = 5003005; // ステップ1【6回目】
	public const int EVENT_LUCKY_BAG_2016_DAY1_STEP7 = 5003006; // ステップ1【7回目】

	// (光(2016年/1月01日(金)) ステップガチャ)
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP1 = 5003010; // ステップ2【1回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP2 = 5003011; // ステップ2【2回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP3 = 5003012; // ステップ2【3回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP4 = 5003013; // ステップ2【4回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP5 = 5003014; // ステップ2【5回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP6 = 5003015; // ステップ2【6回目】
	public const int EVENT_LUCKY_BAG_2016_DAY2_STEP7 = 5003016; // ステップ2【7回目】

	// (光(2016年/1月02日(土)) ステップガチャ)
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP1 = 5003020; // ステップ3【1回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP2 = 5003021; // ステップ3【2回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP3 = 5003022; // ステップ3【3回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP4 = 5003023; // ステップ3【4回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP5 = 5003024; // ステップ3【5回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP6 = 5003025; // ステップ3【6回目】
	public const int EVENT_LUCKY_BAG_2016_DAY3_STEP7 = 5003026; // ステップ3【7回目】

	// (光(2016年/1月03日(日)) ステップガチャ)
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP1 = 5003030; // ステップ4【1回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP2 = 5003031; // ステップ4【2回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP3 = 5003032; // ステップ4【3回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP4 = 5003033; // ステップ4【4回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP5 = 5003034; // ステップ4【5回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP6 = 5003035; // ステップ4【6回目】
	public const int EVENT_LUCKY_BAG_2016_DAY4_STEP7 = 5003036; // ステップ4【7回目】

	// (光(2016年/1月04日(月)) ステップガチャ)
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP1 = 5003040; // ステップ5【1回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP2 = 5003041; // ステップ5【2回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP3 = 5003042; // ステップ5【3回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP4 = 5003043; // ステップ5【4回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP5 = 5003044; // ステップ5【5回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP6 = 5003045; // ステップ5【6回目】
	public const int EVENT_LUCKY_BAG_2016_DAY5_STEP7 = 5003046; // ステップ5【7回目】
	public const int EVENT_NEWYEAR_FIRST_ONLY_2016 = 5004300; // 獲得確率UPガチャ【SR,SSR】
	/// <summary>
	/// Three consecutive values, 5003801 to 5003803, with no 5003800 entry; they are declared after
	/// 5004300 although they are smaller.
	/// </summary>
	public const int EVENT_DEF_ONLY_20160122_1 = 5003801; // 海上ギはい仕様
	public const int EVENT_DEF_ONLY_20160122_2 = 5003802; // 海上ギ階上仕様
	public const int EVENT_DEF_ONLY_20160122_3 = 5003803; // 海上ギ上限仕様
	/// <summary>
	/// One identifier per weapon kind, spaced 100 apart: 5005400, 5005500, 5005600.
	/// </summary>
	public const int EVENT_SWORD_ONLY_20160128 = 5005400; // 剣ガチャ
	public const int EVENT_ROD_ONLY_20160130 = 5005500; // 杖ガチャ
	public const int EVENT_HAMMER_ONLY_20160201 = 5005600; // 槌ガチャ
}
