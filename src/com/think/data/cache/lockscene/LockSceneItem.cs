namespace com.think.data.cache.lockscene
{
    /// <summary>
    /// A scene that waits to open; Style is a LockSceneType.
    /// </summary>
    public class LockSceneItem
    {
        public int SceneId;

        public byte Style;
    }
}
