/// <summary>
/// ローカル プッシュ通知のID (DcsLocalNotification.SetMessageのid)
/// </summary>
public class CommonLocalNotification
{
	public const int StpNotyId = 1;
	public const int MagFactoryNotyId = 2;
	public const int ChemistFactoryNotyId = 3;
}
