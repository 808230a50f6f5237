/*
 * Caches the player's cool-down data in one shared instance: the whole list from InitCdTimeList
 * and, separately, the latest single cool-down from UpdateCDTimeResponse.
 */
using com.think.messages;

namespace com.think.data.cache.cd
{
    /// <summary>
    /// The player's cool-down times.
    /// </summary>
    public class CDTimeManager
    {
        public static readonly CDTimeManager instance = new CDTimeManager();

        CDTimeManager() { }

        public CDTimeListResponse CdTimeList { get; private set; }

        /// <summary>
        /// The last cool-down that changed.
        /// </summary>
        public CDTimeResponse CdTime { get; private set; }

        public void InitCdTimeList(CDTimeListResponse cdlr)
        {
            CdTimeList = cdlr;
        }

        public void UpdateCDTimeResponse(CDTimeResponse cdr)
        {
            // A null update is ignored, so CdTime keeps the previous cool-down.
            if (cdr != null)
            {
                CdTime = cdr;
            }
        }
    }
}
