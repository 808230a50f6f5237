using com.think.messages;

namespace com.think.data.function
{
    /// <summary>
    /// The operation notices of the game's functions.
    /// </summary>
    public class FunctionManager
    {
        public static readonly FunctionManager instance = new FunctionManager();

        FunctionManager() { }

        public OprationNotifyResponse Response { get; set; }

        public OprationNotifyListResponse Responses { get; set; }
    }
}
