/// <summary>
/// Warning types that are notices rather than dialogs.
/// </summary>
public enum NotifyType
{
    WORLD_COLLECT = 1,
}
