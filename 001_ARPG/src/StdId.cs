// 絵柄IDの区分.
public class StdId
{
	// 特別なスキルのID (スキルマスターの番号)
	const int CHARGE_ON = 402001;
	const int SUPER_ARMOR = 402002;

	// チャージオン(溜め攻撃)のスキルID
	public static int getChargeOn()
	{
		return CHARGE_ON;
	}

	// スーパーアーマー(怯まない)のスキルID
	public static int getSuperArmor()
	{
		return SUPER_ARMOR;
	}

	// 装備の区分 (カードのsub_typeと同じ番号)
	public enum StdIdTypeDef
	{
		/// <summary>
		/// Unset is 0, so Sword is 1 and each later value matches the card sub_type number it
		/// shares.
		/// </summary>
		Unset,
		Sword,
		Hammer,
		Staff,
		Armor,
		Helmet,
		Ring,
		Amulet,
	}
}
