using Thrift.Protocol;

namespace com.think.io
{
    /// <summary>
    /// A response from the server: its type number (a case of ResponseParser) and the message.
    /// </summary>
    public class ResponseWrapper
    {
        public int responseType;
        public TBase response;

        public ResponseWrapper(int responseType, TBase response)
        {
            this.responseType = responseType;
            this.response = response;
        }
    }
}
