using com.think.messages;

namespace com.think.manager.activite_Server
{
    /// <summary>
    /// The server's activity hints.
    /// </summary>
    public class ActiviteManager
    {
        public static readonly ActiviteManager instance = new ActiviteManager();

        ActiviteManager() { }

        /// <summary>
        /// The last hint.
        /// </summary>
        public SkipHintResponse Response { get; set; }
    }
}
