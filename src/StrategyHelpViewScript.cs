/*
 * Help screen listing strategy topics. _OnStart registers the static Instance, builds one
 * StrategyItem per entry from StrategyManager, and wires up the list button. ShowContent switches
 * to the content pane with the given text, and ShowList switches back to the list. Instance is
 * cleared again on destroy.
 */
using UnityEngine;
using com.think.data.strategy;

public class StrategyHelpViewScript : SceneViewer
{

	public UILabel mLblContent;
	
	public GameObject mStrategyList;

    public GameObject mStrategyContent;

    public GameObject mPreStrategyItem;

    public UIGrid mGrid;

    public GameObject mBtnList;

    public UIDraggablePanel mDragPanel;

    public UIDraggablePanel mDragPanel2;

    /// <summary>
    /// Set while the view is alive, so Exists is true only then.
    /// </summary>
    public static StrategyHelpViewScript Instance = null;

    
    public static bool Exists
    {
        get
        {
            return Instance != null;
        }
    }

    protected override void _OnStart()
    {
        Instance = this;

        base._OnStart();
		
		if (StrategyManager.instance.Items == null || StrategyManager.instance.Items.Count == 0)
        {
			// With no items the method returns early, so the list button's click handler is never
			// wired.
			return;
		}

        foreach (com.think.data.strategy.StrategyItem item in StrategyManager.instance.Items)
        {
            // Each row is created from mPreStrategyItem; its StrategyItem component receives the
            // data item's title and content.
            GameObject obj = Utils.getInst(mGrid.gameObject, mPreStrategyItem);
            StrategyItem si = obj.GetComponent<StrategyItem>();
            si.Init(item.title, item.content);
        }
        mGrid.Reposition();
        mDragPanel2.ResetPosition();

        UIEventListener.Get(mBtnList).onClick = ShowList;
    }

    protected override void _OnDestroy()
    {
        base._OnDestroy();
        Instance = null;
    }
    public void ShowContent(string content)
    {
        mStrategyList.SetActive(false);
        mStrategyContent.SetActive(true);

		mLblContent.text = content;
	
		// The content panel is reset so each new text starts from the reset scroll position.
		mDragPanel.ResetPosition();
	}

    void ShowList(GameObject go)
    {
        mStrategyList.SetActive(true);
        mStrategyContent.SetActive(false);
    }
}
