/*
 * Slider dialog for buying knowledge with gold or token (types 3 and 4), or exchanging an item
 * (type 5). The BuyType setter reads the player's balance and the ratio, the slider turns a
 * fraction of the balance into a count, and OnBuy sends the request and closes. For type 5, the
 * caller has to set Ratio, InstanceID and Target. Target must be set after BuyType, because the
 * title is written only when buyType is already 5.
 */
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
    private float playerBalance;

    /// <summary>
    /// Placeholders in the info templates: amount paid, amount received and target name.
    /// </summary>
    private string PAID = "%";

    private string RECEIVED = "&";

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
    public byte BuyType
    {
        get { return buyType; }
        set
        {
            buyType = value;

            if (buyType == 3)
            {
                playerBalance = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.gold));
                Ratio = GameCache.playerStrategy.Gold_ratio;
                Target = "知识";
            }
            else if (buyType == 4)
            {
                playerBalance = System.Convert.ToInt32(PlayerManager.instance.GetProperty(Property.token));
                Ratio = GameCache.playerStrategy.Token_ratio;
                Target = "知识";
            }
            else if (buyType == 5)
            {
                playerBalance = 100f;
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

    private void OnSliderChangeBuy(float mStepValue)
    {
        // The count is the slider fraction of the balance, truncated: a balance of 40 at 0.25
        // gives 10.
        techniqueNum = (int)(playerBalance * mStepValue);
        if (buyType == 3 || buyType == 4)
        { 
            // For types 3 and 4 the player pays the count and receives count * Ratio; with Ratio
            // 5, paying 10 receives 50.
            labelInfo.text = replace(info, techniqueNum, techniqueNum * Ratio,Target);
        }
        else if (buyType == 5)
        {
            // For type 5 it is reversed: the player pays count * Ratio and receives the count.
            labelInfo.text = replace(info2, techniqueNum * Ratio, techniqueNum, Target);
        }
    }
    /// <summary>
    /// Each placeholder is replaced everywhere it appears, in the order paid, received, then
    /// target.
    /// </summary>
    private string replace(string template,int paid,int received,string target) {
        string result = template;
        result = result.Replace(PAID, System.Convert.ToString(paid));
        result = result.Replace(RECEIVED, System.Convert.ToString(received));
        result = result.Replace(TARGETN, target);
        return result;
    }

    
    private void OnBuy()
    {
        if (buyType == 3 || buyType == 4)
        {
            // BuyType (3 or 4) is passed as the request's action.
            RequestFactory.SendPlayerStrategyRequest( BuyType, 0, techniqueNum);
        }
        else if (buyType == 5) {
		
			// With playerBalance at 100, the count always fits in a byte.
			RequestFactory.SendStoreRequest(StoreRequest.PraticeTechnique, InstanceID, (byte)techniqueNum);
		}
        OnBack();
    }
    private void OnMax()
    {
        // Moves the slider to 1, which selects the whole balance.
        slider.sliderValue = 1;
    }
}
