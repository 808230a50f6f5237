namespace com.think.messages
{
    public partial class StoreRequest
    {
        /// <summary>
        /// Type of a store request that trades for technique.
        /// </summary>
        public const int PraticeTechnique = 5;
    }
}
