/*
 * Collects received Thrift messages into one list per MessageType, appending so that each list
 * stays oldest first; Messages exposes the live dictionary.
 */
using System.Collections.Generic;
using Thrift.Protocol;

namespace com.think.manager.message
{
    /// <summary>
    /// The messages the player received, by type, oldest first.
    /// </summary>
    public class MessageManager
    {
        public static readonly MessageManager instance = new MessageManager();

        Dictionary<MessageType, List<TBase>> messages = new Dictionary<MessageType, List<TBase>>();

        MessageManager() { }

        public Dictionary<MessageType, List<TBase>> Messages
        {
            get { return messages; }
        }

        public void acceptMessage(MessageType type, TBase message)
        {
            // A single message is wrapped in a one-item list and takes the same path.
            acceptMessage(type, new List<TBase> { message });
        }

        public void acceptMessage(MessageType type, List<TBase> list)
        {
            List<TBase> accepted;
            // The list for a type is made on its first message and then kept.
            if (!messages.TryGetValue(type, out accepted))
            {
                accepted = new List<TBase>();
                messages.Add(type, accepted);
            }
            accepted.AddRange(list);
        }
    }
}
