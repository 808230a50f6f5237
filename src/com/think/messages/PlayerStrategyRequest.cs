namespace com.think.messages
{
    public partial class PlayerStrategyRequest
    {
        /// <summary>
        /// Type of a request that views one strategy.
        /// </summary>
        public const int VIEW = 1;
    }
}
