/// <summary>
/// Warning types that open a screen of their own.
/// </summary>
public enum WarningType
{
    WarningType_ShowSendGift = 2,
}
