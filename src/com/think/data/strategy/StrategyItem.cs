namespace com.think.data.strategy
{
    /// <summary>
    /// One help topic.
    /// </summary>
    public class StrategyItem
    {
        public string title;
        public string content;
    }
}
