/*
 * Strategy screen with category tabs and strategy info slots for the selected category,
 * StrategyType. StrategyType is static, so the selection is kept between openings. It subscribes
 * to technique, gold and token on start, then shows the cached strategy list or requests it.
 * Switching categories plays the tab and content tweens; when the content tween reports back,
 * OnUpdateStrategy refills the slots from GameCache and bounces the content in. OnSpurt opens the
 * technique purchase window, and the subscriptions end in _OnDisable.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;

/// <summary>
/// 军策界面
/// </summary>
public class StrategyViewScript : SceneViewer, PlayerPropertyUpdater
{
    /// <summary>
    /// 分类名称
    /// </summary>
    string[] names = new string[]{"战\n阵\n系" ,"计\n谋\n系","外\n交\n系" ,"幻\n术\n系",string.Empty };

    /// <summary>
    /// 技巧
    /// </summary>
    public UILabel labelTechnique;

    /// <summary>
    /// 类型
    /// </summary>
    public static byte StrategyType;

    /// <summary>
    /// 类别tween
    /// </summary>
    public TweenPosition[] tStrategys;

    /// <summary>
    /// 内容tween
    /// </summary>
    public TweenPosition tStrategy;

    /// <summary>
    /// 兵书进度条
    /// </summary>
    public StrategyInfoScript[] stragtes;
    /// <summary>
    /// 兵书类别名称
    /// </summary>
    public UILabel[] labelStrategyTypeName;

    /// <summary>
    /// 拥有的元宝
    /// </summary>
    private int gold;

    /// <summary>
    /// 拥有的令牌
    /// </summary>
    private int token;

    protected override void _OnStart()
    {
        base._OnStart();

        PlayerManager.instance.Regist(Property.technique, this, true);

        PlayerManager.instance.Regist(Property.gold, this, true);

        PlayerManager.instance.Regist(Property.token, this, true);

        // With no cached list, a request is sent and the slots stay as they are until data
        // arrives.
        if (GameCache.playerStrategy == null)
        {
            RequestFactory.SendPlayerStrategyRequest(0, 0, 0); 
        }
        else
		{
			this.UpdatePlayerStrategyList(GameCache.playerStrategy, true);
		}
    }

    protected override void _OnDisable()
    {
        PlayerManager.instance.Unregist(Property.technique, this);
        PlayerManager.instance.Unregist(Property.gold, this);
        PlayerManager.instance.Unregist(Property.token, this);
        base._OnDisable();
    }

    /// <summary>
    /// State 0 plays the content tween back quickly and names this object as its event receiver, so
    /// the tween's callback reaches it. State 1 bounces the content forward with no receiver, so no
    /// callback follows.
    /// </summary>
    private void SetTweenState(int state)
    {
        if (state == 0)
        {
            tStrategy.method = UITweener.Method.Linear;
            tStrategy.duration = 0.2f;
            tStrategy.eventReceiver = this.gameObject;
            tStrategy.Play(false);
        }
        else if (state == 1)
        {
            tStrategy.method = UITweener.Method.BounceIn;
            tStrategy.duration = 1f;
            tStrategy.eventReceiver = null;
            tStrategy.Play(true);
        }
    }

    public void AddPlayerStrategy(PlayerStrategyResponse ps)
    {
        // An empty first slot is filled and bounced in; otherwise a slot is updated only if it
        // already holds the same Strategy_id, and any other strategy is ignored.
        if (stragtes[0].Response == null)
        {
            stragtes[0].Response = ps;
            SetTweenState(1);
        }
        else if (stragtes[0].Response != null && stragtes[0].Response.Strategy_id == ps.Strategy_id)
        {
            stragtes[0].Response = ps;
        }
        else if (stragtes[1].Response != null && stragtes[1].Response.Strategy_id == ps.Strategy_id)
        {
            stragtes[1].Response = ps;
        }
    }

    int strategyFrameValue = 0;
    public void UpdatePlayerStrategyList(PlayerStrategyListResponse response, bool isFirst)
    {
        int s = 0;
        // All category labels are blanked first; the loop below names only the categories the
        // player owns strategies in.
        for (int i = 0; i < labelStrategyTypeName.Length; i++) {
            labelStrategyTypeName[i].text=names[4];
        }
        // Only slots 0 and 1 are hidden before refilling.
        Utils.SetActive(stragtes[0].gameObject, false);
        Utils.SetActive(stragtes[1].gameObject, false);
        foreach (PlayerStrategyResponse ps in response.ListStrategy)
        {
            // Strategy_type indexes both labelStrategyTypeName and names, so it has to be a valid
            // index in both arrays.
            labelStrategyTypeName[ps.Strategy_type].text = names[ps.Strategy_type];
			// Slots are filled in list order up to stragtes.Length; with three strategies of the
			// selected type and two slots, the third is not shown.
			if (ps.Strategy_type == StrategyType && s < stragtes.Length){
                Utils.SetActive(stragtes[s].gameObject, true);
				
                stragtes[s].Response = ps;
				
            	s++;
			}
        }
        // On first display, the selected tab slides forward and the content bounces in.
        if (isFirst && response.ListStrategy.Count > 0)
        {
            tStrategys[StrategyType].eventReceiver = null;
            tStrategys[StrategyType].Play(true);
            SetTweenState(1);
        }
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
        switch (p)
        {
            //技巧
            case Property.technique:
                labelTechnique.text = System.Convert.ToString(value);
                break;
            case Property.gold:
                gold = System.Convert.ToInt32(value);
                break;
            case Property.token:
                token = System.Convert.ToInt32(value);
                break;
        }
    }

    /// <summary>
    /// 点击兵法条件
    /// </summary>
    /// <param name="index"></param>
    private void OnSelectionStrategy(int index)
    {
        // index is 1-based: index 1 selects type 0. The switch happens only if the player owns a
        // strategy of that type.
        if (GameCache.playerStrategy != null && GameCache.playerStrategy.ListStrategy.Count > 0)
        {
            bool isHave = false;
            foreach (PlayerStrategyResponse response in GameCache.playerStrategy.ListStrategy)
            {
                if (response.Strategy_type == index - 1)
                {
                    isHave = true;
                    break;
                }
            }
            if (!isHave)
            {
                return;
            }
            if (StrategyType != index - 1)
            {
                tStrategys[index - 1].eventReceiver = this.gameObject;
                tStrategys[StrategyType].eventReceiver = this.gameObject;
                tStrategys[index - 1].Play(true);
                tStrategys[StrategyType].Play(false);
                tStrategy.eventReceiver = this.gameObject;
                tStrategy.Play(false);
                SetTweenState(0);
                // StrategyType is updated last, so the calls above still play the previous tab
                // backward.
                StrategyType = (byte)(index - 1);
            }
        }
        else
        {
            SceneManager.AddTips("尚未学会军策");
        }
    }
    private void OnUpdateStrategy(TweenPosition tween)
    {
        // Runs as the tween callback: the slots are refilled for the newly selected StrategyType
        // and the content bounces back in.
        if (strategyFrameValue == 0)
        {
            UpdateStrategy();
            SetTweenState(1);
        }
        else
        {
            strategyFrameValue = 0;
        }
    }

    private void OnSpurt(int index)
    {
        // Index 1 pays with gold and index 2 with token; only a zero balance is refused here.
        if (index == 1 && gold == 0)
        {
            SceneManager.AddTips("元宝不足，无法兑换");
            return;
        }
        else if (index == 2 && token == 0)
        {
            SceneManager.AddTips("军令不足，无法兑换");
            return;
        }
        TechniqueBuyViewScript viewer = SceneManager.Instance.loadScene<TechniqueBuyViewScript>(60051);
        // Buy type 2 + index gives 3 for gold and 4 for token, matching the cases in
        // TechniqueBuyViewScript.BuyType.
        viewer.BuyType = (byte)(2 + index);
    }

    internal void UpdateStrategy()
    {
        UpdatePlayerStrategyList(GameCache.playerStrategy, false);
    }
}
