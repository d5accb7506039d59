// カード一覧の1枚分のデータ (カードと一覧での状態).
public class CardDetail
{
	public CardData mCardData;
	// 選択中か、選んだ順番(1から)
	public bool isSelected = false;
	public int selectNo = 0;
	// 使用中の装備セット / サポートセットに入っているか
	public bool isEquiped = false;
	public bool isSpEquiped = false;
	// 灰色表示 (選べない)
	public bool isGrey = false;

	public CardDetail(CardData _card)
	{
		mCardData = _card;
	}
}
