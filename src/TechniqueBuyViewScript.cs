using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

/// <summary>
/// 购买技巧或者消耗元宝换技巧窗口
/// </summary>
public class TechniqueBuyViewScript : SceneViewer
{
    public UILabel labelTitle;

    public UILabel labelInfo;

    public UISlider slider;

    /// <summary>
    /// 技巧数量
    /// </summary>
    private int techniqueNum;

    /// <summary>
    /// 玩家拥有的货币信息
    /// </summary>
    private float playerHB;

    /// <summary>
    /// Placeholders in the info templates: % is the amount paid, &amp; the amount received, @ the
    /// target name.
    /// </summary>
    private string MONEY = "%";

    private string FOOD = "&";

    private string TARGETN = "@";

    private byte buyType;

    private string info = "花费[e2e2e2]%[-]军令，购买[71c800]&[-]@";

    private string info2 = "花费[e2e2e2]%[-]秘笈残卷，兑换[71c800]&[-]@";

    private string target;

    public int Ratio
    {
        get;
        set;
    }
    public int InstanceID
    {
        get;set;
    }
    /// <summary>
    /// Type 3 pays gold and 4 pays tokens, both at the cached strategy ratios. Type 5 caps the
    /// slider at 100 and leaves Ratio and Target to the caller, who must set Target after this so
    /// the title is written.
    /// </summary>
    public byte ButType
    {
        get { return buyType; }
        set
        {
            buyType = value;

            if (buyType == 3)
            {
                playerHB = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
                Ratio = GameCache.playerStrategy.Gold_ratio;
                Target = "知识";
            }
            else if (buyType == 4)
            {
                playerHB = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
                Ratio = GameCache.playerStrategy.Token_ratio;
                Target = "知识";
            }
            else if (buyType == 5)
            {
                playerHB = 100f;
            }
        }
    }

    public string Target
    {
        get { return target; }
        set
        {
            target = value;
            if (buyType == 5)
            {
                labelTitle.text = this.target + "兑换";
            }
        }
    }

    /// <summary>
    /// The slider value 0 to 1 scales the balance and truncates. Half of 40 gold pays 20 and, with
    /// Ratio 3, receives 60. Type 5 swaps the roles, so receiving 20 costs 60.
    /// </summary>
    private void OnSliderChangeBuy(float mStepValue)
    {
        int temp = (int)(playerHB * mStepValue);
        techniqueNum = temp;
        if (buyType == 3 || buyType == 4)
        { 
            labelInfo.text = replace(info, temp, (temp * Ratio),Target);
        }
        else if (buyType == 5)
        {
            labelInfo.text = replace(info2, (temp * Ratio), temp, Target);
        }
    }
    private string replace(string templete,int token,int money,string target) {
        string result = templete;
        result = result.Replace(MONEY, System.Convert.ToString(token));
        result = result.Replace(FOOD, System.Convert.ToString(money));
        result = result.Replace(TARGETN, target);
        return result;
    }

    
    private void OnBuy()
    {
        if (buyType == 3 || buyType == 4)
        {
            RequestFactory.SendPlayerStrategyRequest( ButType, 0, techniqueNum);
        }
        else if (buyType == 5) {
		
			// With playerHB at 100, the count always fits in a byte.
			RequestFactory.SendStoreRequest((sbyte)StoreRequest.PraticeTechnique, InstanceID, (byte)techniqueNum);
		}
        OnBack();
    }
    private void OnMax()
    {
        slider.sliderValue = 1;
    }
}
