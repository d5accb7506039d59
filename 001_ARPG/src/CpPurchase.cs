// CP 購入.
public class CpPurchase
{
	// 購入画面を出しているか
	public static bool visible = false;
}
