/// <summary>
/// Groups integer ids by weapon name, but the values are not contiguous: no name here takes 7 to 14
/// or 18. SWORD_005_B is 28 and sits after the ROD ids, so the order of ids does not follow the
/// weapon grouping.
/// </summary>
public class PlayerAttackDef
{
    public const int HAMMER_001 = 6;
    public const int HAMMER_002_A = 15;
    public const int HAMMER_003_A = 16;
    public const int HAMMER_004 = 17;

    public const int SWORD_001_A = 19;
    public const int SWORD_002_A = 20;
    public const int SWORD_003_A = 21;
    public const int SWORD_004_A = 22;
    public const int SWORD_005_A = 23;

    public const int ROD_001_A = 24;
    public const int ROD_002_A = 25;
    public const int ROD_003_A = 26;
    public const int ROD_004_A = 27;

    public const int SWORD_005_B = 28;

    public const int ROD_MAGIC_001_A = 29;
    public const int ROD_MAGIC_002_A = 30;
    public const int ROD_MAGIC_003_A = 31;
}
