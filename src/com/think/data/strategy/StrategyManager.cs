/*
 * Parses the StrategyHelp JSON into a list of help topics the first time Items is read, and keeps
 * that list for later reads.
 */
using System.Collections.Generic;
using LitJson;

namespace com.think.data.strategy
{
    /// <summary>
    /// The help topics of the strategy screen, from the StrategyHelp file.
    /// </summary>
    public class StrategyManager
    {
        public static readonly StrategyManager instance = new StrategyManager();

        List<StrategyItem> items;

        StrategyManager() { }

        public List<StrategyItem> Items
        {
            get
            {
                if (items == null)
                {
                    string text = SceneManager.Instance.versionController.loadText("StrategyHelp");
                    // On empty or missing text, items stays null, so Items returns null and the
                    // next read tries the load again.
                    if (!string.IsNullOrEmpty(text))
                    {
                        items = JsonMapper.ToObject<List<StrategyItem>>(text);
                    }
                }
                return items;
            }
        }
    }
}
