using com.think.messages;

namespace com.think.manager.chat
{
    /// <summary>
    /// The chat.
    /// </summary>
    public class ChatManager
    {
        public static readonly ChatManager instance = new ChatManager();

        ChatManager() { }

        /// <summary>
        /// The last chat message.
        /// </summary>
        public ChatResponse Response { get; set; }
    }
}
