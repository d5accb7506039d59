/// <summary>カードのロック状態</summary>
[System.Serializable]
public class SSvLockCard
{
	/// <summary>
	/// uniq_id is a long; is_lock is an int rather than a bool.
	/// </summary>
	public long uniq_id;
	public int is_lock;
}
