/// <summary>課金商品</summary>
[System.Serializable]
public class SSvProductID
{
	/// <summary>
	/// product_id is a string; add_cp is the only int field.
	/// </summary>
	public string product_id;
	public string item_name;
	public int add_cp;
}
