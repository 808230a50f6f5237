using System.Collections.Generic;

namespace com.think.data.cache.lockscene
{
    /// <summary>
    /// Scenes that wait to open until a response arrives, one lock per scene.
    /// </summary>
    public class LockSceneManager
    {
        public static readonly LockSceneManager instance = new LockSceneManager();

        List<LockSceneItem> locks = new List<LockSceneItem>();

        LockSceneManager() { }

        public List<LockSceneItem> Locks
        {
            get { return locks; }
        }

        public void Lock(LockSceneItem item)
        {
            locks.RemoveAll(l => l.SceneId == item.SceneId);
            locks.Add(item);
        }

        /// <summary>
        /// Whether this response releases a lock: any response after a lock was added releases
        /// the locks whose Style is the key (a RollType).
        /// </summary>
        public bool isUnlock(int responseType, byte key)
        {
            return locks.Exists(l => l.Style == key);
        }

        /// <summary>
        /// Removes and returns the locks whose Style is the key.
        /// </summary>
        public List<LockSceneItem> Unlock(byte key)
        {
            List<LockSceneItem> released = locks.FindAll(l => l.Style == key);
            locks.RemoveAll(l => l.Style == key);
            return released;
        }
    }
}
