/*
 * Paged view of the player's strategies, plus a fight-capacity label kept updated through a
 * subscription that lasts for the object's lifetime. StrategyListResponse rebuilds every page, and
 * StrategyResponse updates one page or appends a new one. Pages are StrategyInfoScript instances
 * stacked 460 units apart. endDrag moves to a neighbouring page, and switchPage scrolls there and,
 * when the page changes, records it in GameCache.playerStrategy and sends a VIEW request. isInit
 * makes the first full list jump without animation, and isAddNewStrategy holds back the
 * new-strategy highlight until OnReset.
 */
using UnityEngine;
using com.think.messages;
using com.think.data.cache.player;
using System.Collections.Generic;

/// <summary>
/// 兵法数据 List 
/// </summary>
public class StrategyListScript : ComponentViewer, PlayerPropertyUpdater
{
    /// <summary>
    /// CG部分
    /// </summary>
    public GameObject objCG;
    /// <summary>
    /// 兵法列表的Grid
    /// </summary>
    public UIGrid gridStragegy;

    /// <summary>
    /// 兵法信息在拖拽面板中的预制部分
    /// </summary>
    public GameObject pStragegy;

    public UIPanel panelDrag;

    public UILabel labelFightCapacity;

    public FunctionNotify notifStragegyLight;

    /// <summary>
    /// Starts at 0, so switching to page 0 before any other page sends no VIEW request.
    /// </summary>
    private byte currentStrategyIndex = 0;
    private bool isInit = true;

    private bool isAddNewStrategy;

    /// <summary>
    /// 当前实例化的兵法集合(引用预制集合)
    /// </summary>
    private List<StrategyInfoScript> listStrategy;

    private void Start()
    {
        // Paired with Unregist in OnDestroy, so fight-capacity updates reach this view only while
        // it exists.
        PlayerManager.instance.Regist(Property.fight_capacity, this, true);
    }

    /// <summary>
    /// cg退出后，开始
    /// </summary>
    public void SendStrategyList()
    {
        RequestFactory.SendPlayerStrategyRequest(0, 0, 0);
    }

    private void OnDestroy()
    {
        PlayerManager.instance.Unregist(Property.fight_capacity, this);
    }

    public void OnReset()
    {
        if (isAddNewStrategy)
        {
            isAddNewStrategy = false;
            // Shows the New state on the notify icon, once per added strategy.
            notifStragegyLight.SetState((byte)FunctionStatus.New, 10f);
        }
    }

    /// <summary>
    /// One page per strategy, in list order. The first list shows the page of the current strategy
    /// without moving.
    /// </summary>
    public PlayerStrategyListResponse StrategyListResponse
    {
        set
        {
            if (listStrategy == null)
            {
                listStrategy = new List<StrategyInfoScript>();
            }
            // Old pages are destroyed at once so the grid repositions only the new ones.
            foreach (StrategyInfoScript si in listStrategy)
            {
                DestroyImmediate(si.gameObject);
            }
            listStrategy.Clear();
            foreach (PlayerStrategyResponse ps in value.ListStrategy)
            {
                AddStrategy(ps);
            }
            gridStragegy.Reposition();
            if (isInit)
            {
                isInit = false;
                // Needs GameCache.playerStrategy to be set; if its strategy is not in the list,
                // FindIndex returns -1 and the view opens on page 0.
                int page = listStrategy.FindIndex(si => si.Response.Strategy_id == GameCache.playerStrategy.Strategy_id);
                switchPage(page < 0 ? 0 : page, false);
            }
        }
    }

    /// <summary>
    /// Refreshes the page of this strategy, or adds a page for a new one and marks it new.
    /// </summary>
    public PlayerStrategyResponse StrategyResponse
    {
        set
        {
            if (listStrategy == null)
            {
                listStrategy = new List<StrategyInfoScript>();
            }
            // Pages are matched by Strategy_id.
            StrategyInfoScript page = listStrategy.Find(si => si.Response.Strategy_id == value.Strategy_id);
            if (page != null)
            {
                page.Response = value;
            }
            else
            {
                AddStrategy(value);
                gridStragegy.Reposition();
                // The highlight is not shown here; it waits until OnReset runs.
                isAddNewStrategy = true;
            }
        }
    }

    private void AddStrategy(PlayerStrategyResponse ps)
    {
        StrategyInfoScript si = Utils.getInst(gridStragegy.gameObject, pStragegy).GetComponent<StrategyInfoScript>();
        si.Response = ps;
        // The page index is the page's list position at the time it is added; for example, the
        // third page gets 2. endDrag later receives this value back.
        byte pageIndex = (byte)listStrategy.Count;
        si.PageIndex = pageIndex;
        si.Viewer = this;
        si.gameObject.name = "JunCe" + pageIndex;
        listStrategy.Add(si);
    }

    public void UpdatePlayerProperty(Property p, object value)
    {
        switch (p)
        {
            //战力
            case Property.fight_capacity:
                labelFightCapacity.text = System.Convert.ToString(value);
                break;
            default:
                break;

        }
    }

    internal void endDrag(byte pageIndex, bool forward)
    {
        // Clamped to the existing pages: dragging back on page 0 stays on 0, and dragging forward
        // on the last page stays there.
        int pi = pageIndex + (forward ? 1 : -1);
        if (pi < 0)
        {
            pi = 0;
        }
        else if (pi > listStrategy.Count - 1)
        {
            pi = listStrategy.Count - 1;
        }
        switchPage(pi, true);
        notifStragegyLight.CloseHightLight();
    }

    /// <summary>
    /// 转向第几页
    /// </summary>
    /// <param name="pageIndex"></param>
    private void switchPage(int pageIndex, bool move)
    {
        // Indexes beyond the list are ignored, so nothing happens when the list is empty.
        if (pageIndex < listStrategy.Count)
        {
            if (move)
            {
                Vector3 v = this.panelDrag.transform.localPosition;
                // Page offsets are 70 + 460 * page; page 2 gives y = 990.
                v.y = 70 + pageIndex * 460;
                SpringPanel.Begin(this.panelDrag.gameObject, v, 10);
            }
            else
            {
                Vector4 v4 = this.panelDrag.clipRange;
                Vector3 v = this.panelDrag.transform.localPosition;
                v.y = 70 + pageIndex * 460;
                this.panelDrag.transform.localPosition = v;
                // Without animation, the clip range is shifted by the opposite amount of the
                // position (page 2 gives -920), so the visible area moves to the page.
                v4.y = -pageIndex * 460;
                this.panelDrag.clipRange = v4;
            }

            // GameCache and the server are updated only when the page actually changes.
            if (currentStrategyIndex != pageIndex)
			{
				currentStrategyIndex=(byte)pageIndex;
				GameCache.playerStrategy.Strategy_id=listStrategy[currentStrategyIndex].Response.Strategy_id;
                RequestFactory.SendPlayerStrategyRequest(PlayerStrategyRequest.VIEW, listStrategy[currentStrategyIndex].Response.Strategy_id, 0);
            }
        }
    }
}
