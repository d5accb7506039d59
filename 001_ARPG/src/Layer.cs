/// <summary>
/// Named layer numbers, so code can refer to layers through the enum.
/// </summary>
public class Layer
{
	/// <summary>レイヤー番号</summary>
	public enum ID
	{
		PlayerAttack = 14,
	}
}
