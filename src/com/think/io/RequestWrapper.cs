using Thrift.Protocol;

namespace com.think.io
{
    /// <summary>
    /// A request on its way to the server: its type number, the session it belongs to and the message.
    /// </summary>
    public class RequestWrapper
    {
        public int requestType;
        public string sessionId;
        public TBase request;

        public RequestWrapper(int requestType, TBase request)
        {
            this.requestType = requestType;
            this.request = request;
        }
    }
}
