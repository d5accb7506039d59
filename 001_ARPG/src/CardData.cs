// カード.
public class CardData
{
	public enum TYPE
	{
		NO,
		WEAPON,
	}

	public TYPE type;
	public int stdId;

	// 属性 (サーバの attr)
	public enum ATTRIBUTE
	{
		NO,
		FIRE,
		WATER,
		WIND,
		LIGHT,
		DARK,
		NEUTRAL,
		INVALID,
	}

	// 属性ごとの有利な属性 (火←水←風←火, 光⇔闇, 無属性はなし)
	public static readonly ATTRIBUTE[] AdvantageAttrs =
	{
		ATTRIBUTE.INVALID,
		ATTRIBUTE.WATER,
		ATTRIBUTE.WIND,
		ATTRIBUTE.FIRE,
		ATTRIBUTE.DARK,
		ATTRIBUTE.LIGHT,
		ATTRIBUTE.INVALID,
		ATTRIBUTE.INVALID,
	};

	// 属性名のテキストリソースのキー
	public static readonly string[] AttrNameTexts =
	{
		"AttrNameNo",
		"AttrNameFire",
		"AttrNameWater",
		"AttrNameWind",
		"AttrNameLight",
		"AttrNameDark",
		"AttrNameNeutral",
		"AttrNameNo",
	};

	// 装備したアクターの戦力
	public class ActorParam
	{
		public int actorScore;
		public ATTRIBUTE weaponAttr;
	}

	// 表の属性名 (火・水・風・光・闇・無) から属性.
	public static ATTRIBUTE getAttr(string _name)
	{
		string[] names = { "", "火", "水", "風", "光", "闇", "無" };
		int i = System.Array.IndexOf(names, _name);
		return i > 0 ? (ATTRIBUTE)i : ATTRIBUTE.NO;
	}
}
