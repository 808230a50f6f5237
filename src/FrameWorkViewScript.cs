/*
 * Frames a scene's view: it fills the title, help button, back-button function id and revert
 * sprite from the scene's SceneItem, lays out a row of navigation tabs, and mirrors the player's
 * fight capacity into a label. InitSceneId looks up the SceneItem and feeds Title and
 * NavipaneItems. Each shown tab is wired to send functionName back to this object, so a tab
 * selection lands in OnSwitch. OnSwitch stores the index in GameCache.SceneNavipaneIndexs,
 * forwards it to ParentViewer under the same message name, and loads another scene when the tab's
 * Switch points elsewhere. The fight-capacity label is registered with PlayerManager in Awake and
 * unregistered in OnDestroy, and rises can be shown at once or held back as a pending difference.
 */
using System;
using System.Collections.Generic;
using com.think.data.cache.player;
using com.think.data.switchScene;
using UnityEngine;

public class FrameWorkViewScript : ComponentViewer, PlayerPropertyUpdater {
	public UILabel labelTitle;
	public UIButtonEventScript btnBack;
	public UIButtonEventScript btnHelp;
	public NavipaneItem[] navipanes;
	public GameObject background;		//背景
	public UILabel labelFight_CapaCity;	//战斗力标签
	public UISprite spriteRevert;
	/// <summary>
	/// Last fight capacity received. It is 0 until the first update, and a 0 here forces that first
	/// value onto the label directly.
	/// </summary>
	private int fightCapaCity;
    /// <summary>
    /// Set true whenever the tabs are rebuilt. OnSwitch clears it the first time the chosen tab's
    /// Switch equals sceneId.
    /// </summary>
    bool isInst;

    /// <summary>
    /// Message name each tab sends to this object, which OnSwitch also forwards to ParentViewer. It
    /// must match a method name such as OnSwitch, because the sends use DontRequireReceiver and a
    /// mismatch is silently dropped.
    /// </summary>
    public string functionName = "OnSwitch";

    /// <summary>
    /// When true, every fight-capacity change is written to the label at once. When false, rises
    /// are only stored in HasChangeFightCapaCityNum until ImmediateFightCapaCity runs.
    /// </summary>
    private bool isImmediateFightCapaCity = true;
    public bool IsImmediateFightCapaCity
    {
        get { return isImmediateFightCapaCity; }
        set { isImmediateFightCapaCity = value; }
    }

    /// <summary>
    /// Latest held-back rise in fight capacity while updates are not immediate.
    /// ImmediateFightCapaCity resets it to 0.
    /// </summary>
    public int HasChangeFightCapaCityNum
    {
        get;
        set;
    }

    /// <summary>
    /// Index of the tab last chosen through OnSwitch.
    /// </summary>
    public int NaviIndex {
        get;
        set;
    }

	void Awake ()
	{		
		// All tabs start hidden. Only those that NavipaneItems later fills are shown again.
		hideNavipanes();
		
		// Registration here and the Unregist in OnDestroy test the same label, so the two calls
		// stay paired.
		if (labelFight_CapaCity != null)
		{
			//注册战斗力改变回调
            PlayerManager.instance.Regist(Property.fight_capacity, this, true);
		}
	}

	void OnDestroy ()
	{				
		if (labelFight_CapaCity != null)
		{
			PlayerManager.instance.Unregist(Property.fight_capacity, this);
		}
	}

    /// <summary>
    /// The isChecked setter runs check with sendMsg true, so the selection is also reported through
    /// functionName unless the tab is already checked. index must be within navipanes.
    /// </summary>
    public void SetNavipaneIndex(int index)
    {
        navipanes[index].isChecked = true;
    }

    /// <summary>
    /// If SceneSwitchManager has no SceneItem for sceneId, the title, tabs and help button are left
    /// as they are. The back-button id and revert sprite are still set.
    /// </summary>
    protected override void InitSceneId()
    {
        SceneItem sceneItem = SceneSwitchManager.instance.GetSceneItem(sceneId);
        if (sceneItem != null)
        {
            Title = sceneItem.Title;
            if (sceneItem.NaviPaneItems != null)
            {
                NavipaneItems = sceneItem.NaviPaneItems;
            }
            else
            {
                // A scene without tabs shows the title label's parent instead.
                Utils.SetActive(labelTitle.transform.parent.gameObject, true);
            }
            Utils.SetActive(btnHelp.gameObject, sceneItem.IsHelp);
        }

        FunctionNotify func = btnBack.GetComponent<FunctionNotify>();
        if (func)
        {
            // Derived from the scene id, for example 60003 * 1000 + 999 = 60003999.
            func.FunctionId = sceneId * 1000 + 999;
        }

        // The listed scene ids get one revert sprite and every other id gets the other. Neither is
        // set when spriteRevert is unassigned.
        switch(sceneId)
        {
            case 60003:
            case 60004:
            case 60005:
            case 60007:
            case 60009:
            case 60010:
            case 60015:
            case 60016:
            case 60017:
            case 60020:
            case 60040:
            case 60044:
            case 60049:
            case 60067:
            case 60072:
                if (spriteRevert != null)
                {
                    spriteRevert.spriteName = "10204";
                }
                break;
            default:
                if (spriteRevert != null)
                {
                    spriteRevert.spriteName = "10655";
                }
                break;
        }
    }

	/// <summary>
	/// Write-only. The value is ignored when labelTitle is unassigned.
	/// </summary>
	public string Title
	{
		set 
        {
            if (labelTitle != null)
            {
			    labelTitle.text = value;
            }
		}
	}

	/// <summary>
	/// Rebuilds the tab row. Tab i takes list item i's name, selection and function id, and its
	/// events are routed to this object. A tab checked here with sendMsg true reports at once, so
	/// OnSwitch can run during the build. If no item is selected, the first tab is checked, even
	/// when the list is empty and that tab stays hidden.
	/// </summary>
	public List<NaviPaneItem> NavipaneItems
	{
		set 
		{
            hideNavipanes();

            isInst = true;
			List<NaviPaneItem> items = value;
		    bool ischeck = false;
			// Needs at least items.Count entries in navipanes. Tabs past the list stay hidden by
			// hideNavipanes above.
			for (int i = 0, imax = items.Count; i < imax; i++)
			{
				NavipaneItem item = navipanes[i];
				Utils.SetActive(item.gameObject, true);	//显示面板
                item.EventReceiver = gameObject;
                item.EventFunctionName = functionName;				
				NaviPaneItem naviItem = items[i];
				item.Name = naviItem.Name;
			    item.Index = i;
				item.check(naviItem.Selection, true);
                if (naviItem.Selection)
                {
                    ischeck = true;
                }

                FunctionNotify func = item.GetComponent<FunctionNotify>();
                func.FunctionId = naviItem.FunctionId;
                item.Notify = func;

                // GetLabelWidth returns half the tab's background width, which is the label width
                // plus 40. Tab i therefore sits at tab i-1's x plus both half widths: half widths
                // 70 and 60 place it 130 units to the right. The collider is twice the half width,
                // the full background width, and 80 high.
                float l = item.GetLabelWidth();
                item.GetComponent<BoxCollider>().size = new Vector3(l * 2, 80f, 0f);
				if (i > 0)
				{                    
                    float l1 = navipanes[i - 1].GetLabelWidth();
					item.transform.localPosition = new Vector3(navipanes[i - 1].transform.localPosition.x + l + l1, item.transform.localPosition.y, item.transform.localPosition.z);
                    item.GetComponent<BoxCollider>().size = new Vector3(l * 2, 80f, 0f);
				}
			}

		    if (!ischeck)
            {
                navipanes[0].check(true, true);
            }
		}
	}

    void hideNavipanes()
    {
        if (navipanes != null)
        {
            foreach (NavipaneItem item in navipanes)
            {
                // Unity's bool test skips slots that are unassigned or destroyed.
                if (item)
                {
                    Utils.SetActive(item.gameObject, false);
                }
            }            
        }
    }

    /// <summary>
    /// Back, revert and help are passed to ParentViewer and do nothing when it is unset.
    /// </summary>
    void OnBack()
    {
        if (ParentViewer != null)
        {
            ParentViewer.OnBack();
        }
    }

    void OnRevert()
    {
        if (ParentViewer != null)
        {
            ParentViewer.OnRevert();
        }
    }

    void OnHelp()
    {
        if (ParentViewer != null)
        {
            ParentViewer.OnHelp();
        }
    }

    /// <summary>
    /// index addresses the scene's NaviPaneItems, so the SceneItem must exist with more than index
    /// items. The index is stored as a byte, so values above 255 wrap.
    /// </summary>
    void OnSwitch(int index)
    {
        int Switch = SceneSwitchManager.instance.GetSceneItem(sceneId).NaviPaneItems[index].Switch;

        if (GameCache.SceneNavipaneIndexs.ContainsKey(sceneId))
        {
            GameCache.SceneNavipaneIndexs[sceneId] = (byte)index;
        }
        else
        {
            GameCache.SceneNavipaneIndexs.Add(sceneId, (byte)index);
        }
        NaviIndex = index;

        // The parent gets the same message with the index before any scene switch below removes
        // this scene.
        if (ParentViewer != null)
        {
            ParentViewer.gameObject.SendMessage(functionName, index, SendMessageOptions.DontRequireReceiver);
        }

        if (isInst && Switch == sceneId)
        {
            isInst = false;
            return;
        }

        // When the target differs from this scene and is at least 50000, this scene's id and scene
        // are removed before the target loads. A Switch below 50000 loads nothing here.
        if (Switch >= 50000 && sceneId != Switch)
        {
            SceneManager.Instance.RemoveSceneId(sceneId);
            SceneManager.Instance.RemoveScene(sceneId);
            SceneManager.Instance.loadScene(Switch);            
        }

    }

    /// <summary>
    /// Example with immediate updates off: the label shows 1000 and 1200 arrives, so fc is 200. The
    /// label keeps 1000 and HasChangeFightCapaCityNum becomes 200. A drop to 900 gives fc -100 and
    /// is shown at once. fightCapaCity is updated in every case, so the next difference is measured
    /// from the latest value, not from the one shown.
    /// </summary>
    public void UpdatePlayerProperty(Property p, object value)
    {
        if (labelFight_CapaCity != null && p == Property.fight_capacity)
        {
            int fc = Convert.ToInt32(value) - fightCapaCity;
            if (isImmediateFightCapaCity || fightCapaCity == 0 || fc < 0)
            {
                labelFight_CapaCity.text = Convert.ToString(value);
            }
            else
            {
                if (fc != 0)
                {
                    HasChangeFightCapaCityNum = fc;
                }              
            }
            fightCapaCity = Convert.ToInt32(value);
        }
    }

    /// <summary>
    /// Shows the current fight capacity from PlayerManager and clears the pending rise. Nothing
    /// changes if the property is null. labelFight_CapaCity must be assigned when this runs.
    /// </summary>
    public void ImmediateFightCapaCity()
    {
        object obj = PlayerManager.instance.GetProperty(Property.fight_capacity);
        if (obj != null)
        {
            labelFight_CapaCity.text = Convert.ToString(obj);
            fightCapaCity = Convert.ToInt32(obj);
            HasChangeFightCapaCityNum = 0;
        }
    }
}
