using com.think.io;

namespace robot
{
    /// <summary>
    /// A robot that can drive the game from the responses; it keeps the last one's type.
    /// </summary>
    public class RobotScript
    {
        public static readonly RobotScript instance = new RobotScript();

        RobotScript() { }

        public int LastResponseType { get; private set; }

        public void OperationByResponseWrapper(ResponseWrapper rw)
        {
            LastResponseType = rw.responseType;
        }
    }
}
