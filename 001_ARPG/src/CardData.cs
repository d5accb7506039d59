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
}
