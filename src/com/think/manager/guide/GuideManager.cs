using System.Collections.Generic;

namespace com.think.manager.guide
{
    /// <summary>
    /// The new player's guide and the state of each function (icon) it opens.
    /// </summary>
    public class GuideManager
    {
        public static readonly GuideManager instance = new GuideManager();

        Dictionary<int, int> functionStates = new Dictionary<int, int>();

        GuideManager() { }

        /// <summary>
        /// The state of each function, by operation id.
        /// </summary>
        public Dictionary<int, int> FunctionStates
        {
            get { return functionStates; }
        }

        /// <summary>
        /// The guide step the function states were set from.
        /// </summary>
        public int GuideId { get; private set; }

        /// <summary>
        /// The guide step the player had reached at login.
        /// </summary>
        public int PreId { get; private set; }

        public void init()
        {
            functionStates.Clear();
            GuideId = 0;
            PreId = 0;
        }

        public void initFunctionState(int guideId)
        {
            GuideId = guideId;
        }

        public void loginSetPreId(int guideId)
        {
            PreId = guideId;
        }

        public void setFunctionStateByOnline(int state, int operationId)
        {
            functionStates[operationId] = state;
        }
    }
}
