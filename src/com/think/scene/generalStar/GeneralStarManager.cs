/*
 * Loads the star synthesis settings from the StarSynthesis text, read through SceneManager's
 * versionController, and serves them from one shared instance. Every getter except
 * ProtectionCharmBuyTip calls LoadSynthesis while isLoad is false. The text is therefore parsed on
 * first use, and again on later calls until a parse completes. LoadSynthesis turns the Charm array
 * into CharmItem objects and splits comma lists into string or int arrays. It also stores the star
 * icon tables, synthesis text, buy level and four charm buy settings. The charm buy, star detail
 * and star item views read these values.
 */
using System.Collections.Generic;
using LitJson;

namespace com.think.scene.generalStar
{
    /// <summary>
    /// JSON key names read by LoadSynthesis. The first entry is the text file name rather than a
    /// key.
    /// </summary>
    class Tag
    {
        public const string JSON_FILE_NAME_SYNTHESIS = "StarSynthesis";
        public const string Charm = "Charm";
        public const string charmType = "charmType";
        public const string charmInstanceID = "charmInstanceID";
        public const string charmIcon = "charmIcon";
        public const string charmName = "charmName";
        public const string charmInfo = "charmInfo";
        public const string getWay1 = "getWay1";
        public const string getWay2 = "getWay2";
        public const string charmBuyNum = "charmBuyNum";
        public const string charmPrice = "charmPrice";
        public const string charmBuyDiscount = "charmBuyDiscount";
        public const string charmPriceType = "charmPriceType";
        public const string starIcon = "starIcon";
        public const string starIcon2 = "starIcon2";
        public const string starSynthesisInfo = "starSynthesisInfo";
        public const string starBuyLv = "starBuyLv";
        public const string protectionCharmBuy = "protectionCharmBuy";
        public const string protectionCharmAutoBuy = "protectionCharmAutoBuy";
        public const string luckyCharmBuy = "luckyCharmBuy";
        public const string luckyCharmAutoBuy = "luckyCharmAutoBuy";
        public const string protectionCharmBuyTip = "protectionCharmBuyTip";
    }

    /// <summary>
    /// One purchasable charm. CharmInstanceID, CharmBuyNum and CharmBuyDiscount are per-tier arrays
    /// that GeneralStarCharmBuyViewer indexes together.
    /// </summary>
    public class CharmItem
    {
        public byte CharmType { get; set; }
        //具体ID暂不清楚
        public int[] CharmInstanceID { get; set; }
        //道具图片
        public int CharmIcon { get; set; }
        //道具名称
        public string CharmName { get; set; }
        //详细信息
        public string CharmInfo { get; set; }
        //获取途径1
        public string GetWay1 { get; set; }

        public string GetWay2 { get; set; }

        /// <summary>
        /// Amount bought in each tier.
        /// </summary>
        public int[] CharmBuyNum { get; set; }

        public int CharmPrice { get; set; }

        /// <summary>
        /// Discount per tier as a percentage of the full price; the buy view divides by 100.
        /// </summary>
        public int[] CharmBuyDiscount { get; set; }

        /// <summary>
        /// 0 selects the first currency word in the buy view, and any other value selects the
        /// second.
        /// </summary>
        public byte CharmPriceType { get; set; }
    }

    public class GeneralStarManager
    {
        string synthesisInfo;
        int buyLv;//综合面板常驻购买栏       购买等级
        bool isLoad = false;       
        List<CharmItem> charms = new List<CharmItem>();
        string[] starIcons;//将星图标
        string[] starIcons2;//将星图标
        //0护心符自动购买1护心符手动购买2吉星符自动购买3吉星符手动购买
        int protectionCharmAutoBuy;//合成相关护心符自动购买
        int protectionCharmBuy;
        int luckyCharmAutoBuy;//合成相关吉星符自动购买
        int luckyCharmBuy;

        /// <summary>
        /// The constructor is private, so the static readonly field below is the only instance.
        /// </summary>
        GeneralStarManager() { }
        public static readonly GeneralStarManager instance = new GeneralStarManager();

        public string StarSynthesisInfo
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return synthesisInfo;
            }
        }

        public int StarBuyLv
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return buyLv;
            }
        }

        /// <summary>
        /// Has no load check and a public setter. It stays null until some other getter has
        /// triggered a completed load.
        /// </summary>
        public string ProtectionCharmBuyTip { get; set; }

        public List<CharmItem> GetCharms()
        {
            if (!isLoad)
            {
                LoadSynthesis();
            }
            return charms;
        }

        public string[] StarIcons()
        {
            if (!isLoad)
            {
                LoadSynthesis();
            }
            return starIcons;
        }

        public string[] StarIcons2()
        {
            if (!isLoad)
            {
                LoadSynthesis();
            }
            return starIcons2;
        }

        public int ProtectionCharmAutoBuy
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return protectionCharmAutoBuy;
            }
        }
        public int ProtectionCharmBuy
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return protectionCharmBuy;
            }
        }

        public int LuckyCharmAutoBuy
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return luckyCharmAutoBuy;
            }
        }
        public int LuckyCharmBuy
        {
            get
            {
                if (!isLoad)
                {
                    LoadSynthesis();
                }
                return luckyCharmBuy;
            }
        }

        /// <summary>
        /// With null or empty text nothing is set and isLoad stays false. The getters then return
        /// the list and fields as they stand and retry on the next call.
        /// </summary>
        void LoadSynthesis()
        {
            string text = SceneManager.Instance.versionController.loadText(Tag.JSON_FILE_NAME_SYNTHESIS);
            if (!string.IsNullOrEmpty(text))
            {
                JsonData jd = JsonMapper.ToObject(text);
                JsonData charmData = jd[Tag.Charm];
                // A missing key or non-numeric value throws with isLoad still false. The next call
                // parses from the start into an emptied list.
                charms.Clear();
                for (int i = 0, imax = charmData.Count; i < imax; i++)
                {
                    JsonData data = charmData[i];

                    CharmItem item = new CharmItem();
                    item.CharmType = byte.Parse(data[Tag.charmType].ToString());
                    // The comma list is trimmed only at its two ends, so "1,2,3" gives [1,2,3].
                    // int.Parse still accepts spaces around each number.
                    string[] instanceIDs = data[Tag.charmInstanceID].ToString().Trim().Split(',');
                    item.CharmInstanceID = stringToInt(instanceIDs);
                    item.CharmIcon = int.Parse(data[Tag.charmIcon].ToString());
                    item.CharmName = data[Tag.charmName].ToString();
                    item.CharmInfo = data[Tag.charmInfo].ToString();
                    item.GetWay1 = data[Tag.getWay1].ToString();
                    item.GetWay2 = data[Tag.getWay2].ToString();
                    string[] buyNums = data[Tag.charmBuyNum].ToString().Trim().Split(',');
                    item.CharmBuyNum = stringToInt(buyNums);
                    string[] buyDiscounts = data[Tag.charmBuyDiscount].ToString().Trim().Split(',');
                    item.CharmBuyDiscount = stringToInt(buyDiscounts);
                    item.CharmPrice = int.Parse(data[Tag.charmPrice].ToString());
                    item.CharmPriceType = byte.Parse(data[Tag.charmPriceType].ToString());
                    charms.Add(item);
                }

                // Icon tables stay as strings. Callers index them by IconID - 1 and treat "0" in
                // the second table as no overlay.
                starIcons = jd[Tag.starIcon].ToString().Trim().Split(',');
                starIcons2 = jd[Tag.starIcon2].ToString().Trim().Split(',');
                
                synthesisInfo = jd[Tag.starSynthesisInfo].ToString();
                buyLv = int.Parse(jd[Tag.starBuyLv].ToString());
                protectionCharmBuy = int.Parse(jd[Tag.protectionCharmBuy].ToString());
                protectionCharmAutoBuy = int.Parse(jd[Tag.protectionCharmAutoBuy].ToString());
                luckyCharmBuy = int.Parse(jd[Tag.luckyCharmBuy].ToString());
                luckyCharmAutoBuy = int.Parse(jd[Tag.luckyCharmAutoBuy].ToString());
                ProtectionCharmBuyTip = jd[Tag.protectionCharmBuyTip].ToString();
                // The parsed tree is cleared after every value has been copied out. isLoad is set
                // last, so it becomes true only after every field has parsed.
                jd.Clear();
                jd = null;
                isLoad = true;
            }
        }

        /// <summary>
        /// Parses each entry with int.Parse, so any entry that isn't an integer, including an empty
        /// one, throws. An empty array gives an empty result.
        /// </summary>
        int[] stringToInt(string[] tos)
        {
            int len = tos.Length;
            int[] values = new int[len];
            for (int i = 0; i < len; i++)
            {
                values[i] = int.Parse(tos[i]);
            }
            return values;
        }
    }
}
