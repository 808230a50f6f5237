namespace com.think.data.cache.player
{
    /// <summary>
    /// Told by PlayerManager when a property it registered for changes.
    /// </summary>
    public interface PlayerPropertyUpdater
    {
        void UpdatePlayerProperty(Property p, object value);
    }
}
