public class EquipAddonSwitchTypeDef { 
	public const int N = 0; // N
	public const int HN = 1; // HN
	public const int R = 2; // R
	public const int SR = 3; // SR
	public const int SSR = 4; // SSR
}
