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
		/// <summary>
		/// The AdvantageAttrs and AttrNameTexts tables have eight entries each, one per member, in
		/// this order.
		/// </summary>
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
		// IndexOf gives -1 for an unknown name, and i > 0 also skips the first entry, so both fall
		// back to NO. For example, 水 is at index 2 and gives WATER.
		return i > 0 ? (ATTRIBUTE)i : ATTRIBUTE.NO;
	}

	// 付与されたアドオン
	public class Addon
	{
		public int type;
		public int power;
		public string spriteType;
		public string spriteRarity;
	}

	public long id;
	public string name;
	public ATTRIBUTE attr;
	// 種類の中の区分 (1:剣 2:槌 3:杖 4:鎧 5:兜 6:指輪 7:首飾り)
	public int subType;
	public int rarity;
	public int cost;
	public int level;
	public int atk;
	public int matk;
	public int def;
	public int mdef;
	public bool isLock;
	public System.Collections.Generic.List<Addon> addon = new System.Collections.Generic.List<Addon>();
	// 賢者の石のレシピ (無ければnull)
	public RecipeData artifactRecipe;
	// 賢者の石になっているか
	public bool isArtifact;

	// 賢者の石を作れるカードか (レシピがある)
	public bool isArtifactQualified
	{
		get { return artifactRecipe != null; }
	}

	public CardData()
	{
	}

	// サーバのカードデータから
	public CardData(SSvCardData _data)
	{
		SetData(_data);
	}

	public void SetData(SSvCardData _data)
	{
		type = (TYPE)_data.type;
		stdId = _data.std_id;
		id = _data.id;
		name = _data.name;
		// The server value is cast unchecked, so a number outside the enum stays as an unnamed
		// value.
		attr = (ATTRIBUTE)_data.attr;
		subType = _data.sub_type;
		rarity = _data.rarity;
		cost = _data.cost;
		level = _data.level;
		atk = _data.phisical_attack;
		matk = _data.magical_attack;
		def = _data.phisical_defence;
		mdef = _data.magical_defence;
		isLock = _data.is_lock != 0;
		// Clearing first makes a repeated SetData replace the addons instead of appending to them.
		addon.Clear();
		if (_data.addons != null)
		{
			foreach (int addonId in _data.addons)
			{
				Addon a = new Addon();
				a.type = addonId;
				a.spriteType = "AddonType" + addonId;
				a.spriteRarity = "AddonRarity" + _data.rarity;
				// 強さはマスターデータのアドオンから
				foreach (SSvAddon master in GameData.addonList)
				{
					if (master.std_id == addonId)
					{
						a.power = master.power;
					}
				}
				addon.Add(a);
			}
		}
		// The recipe is set only when both art and rcp exist. Otherwise it is reset to null, so a
		// reused object drops an old recipe.
		if (_data.art != null && _data.art.rcp != null)
		{
			artifactRecipe = new RecipeData(_data.art.rcp);
		}
		else
		{
			artifactRecipe = null;
		}
		// A card counts as an artifact only when art exists and abl is nonzero.
		isArtifact = _data.art != null && _data.art.abl != 0;
	}
}
