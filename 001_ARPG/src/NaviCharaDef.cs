/// <summary>
/// Defines seventeen named integer ids numbered 1 through 17, each distinct and with no gaps.
/// Because they are const ints rather than an enum, any int is accepted where one is expected, so
/// range checks are left to callers.
/// </summary>
public class NaviCharaDef
{
    public const int PHARMACY = 1;
    public const int MATERIAL = 2;
    public const int MAGIC = 3;
    public const int TRAIN = 4;
    public const int EVO = 5;
    public const int ADDON = 6;
    public const int MISSION_LIST = 7;
    public const int MISSION_CLEAR = 8;
    public const int SHOP = 9;
    public const int RARE_STONE = 10;
    public const int EVENT1 = 11;
    public const int EVENT2 = 12;
    public const int CP_PURCHASE = 13;
    public const int TEMPLE = 14;
    public const int BOSS01 = 15;
    public const int BOSS_FRIEND = 16;
    public const int GUILD_SHOP = 17;
}
