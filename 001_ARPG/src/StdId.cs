// 絵柄IDの区分.
public class StdId
{
	// 装備の区分 (カードのsub_typeと同じ番号)
	public enum StdIdTypeDef
	{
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
