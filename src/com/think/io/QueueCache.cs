using System.Collections.Generic;

namespace com.think.io
{
    /// <summary>
    /// Requests go out through here with the session id; responses wait here, oldest first, until
    /// the frame loop takes them.
    /// </summary>
    public class QueueCache
    {
        public static readonly QueueCache instance = new QueueCache();

        Queue<ResponseWrapper> responses = new Queue<ResponseWrapper>();

        QueueCache() { }

        public ResponseAdapter Adapter { get; set; }

        public string SessionId { get; set; }

        public void sendRequest(RequestWrapper rw)
        {
            rw.sessionId = SessionId;
            SocketClient.instance.Send(rw);
        }

        public void enqueue(ResponseWrapper rw)
        {
            lock (responses)
            {
                responses.Enqueue(rw);
            }
        }

        public ResponseWrapper dequeue()
        {
            lock (responses)
            {
                return responses.Count > 0 ? responses.Dequeue() : null;
            }
        }
    }
}
