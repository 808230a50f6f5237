/// <summary>
/// What a locked scene waits for (the Style of a LockSceneItem).
/// </summary>
public enum LockSceneType
{
    NetData = 0,
}
