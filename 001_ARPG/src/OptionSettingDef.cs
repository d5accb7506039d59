/// <summary>
/// Defines seven distinct integer ids from 1 to 7, with the three sound entries first and the push
/// entries after them.
/// </summary>
public class OptionSettingDef
{
    public const int sound_BGM = 1;
    public const int sound_SE = 2;
    public const int sound_VOICE = 3;
    public const int push_RecoverAP = 4;
    public const int push_RaidHelp = 5;
    public const int Spirit_Push = 6;
    public const int Push_Management = 7;
}
