/*
 * A tab in a navigation row that behaves like a radio button. check sets its look: label size,
 * color and position, plus background sprite and scale. When turning on, it first turns off every
 * other NavipaneItem under the same radioButtonRoot. A click runs the FunctionNotify callback,
 * checks the tab and logs through MyTool.SendLog. A new selection sends EventFunctionName with
 * Index to EventReceiver.
 */
using System;
using UnityEngine;

public class NavipaneItem : MonoBehaviour {
    public UILabel labelName;
    public UISprite spriteBackground;
    public Transform radioButtonRoot;
    bool mChecked;
    FunctionNotify funcNotify;
    /// <summary>
    /// Background sprite names for the off state (index 0) and the on state (index 1).
    /// </summary>
    int[] spriteIds = {10098, 10099};

    public bool isChecked
    {
        get { return mChecked; }
        set
        {
            // Setting this always asks for the selection message, which is sent only when the tab
            // turns on.
            check(value, true);
        }
    }

    public GameObject EventReceiver { get; set; }

    public string EventFunctionName { get; set; }

    public int Index { get; set; }

    public FunctionNotify Notify
    {
        set { funcNotify = value; }
    }

    public string Name
    {
        set { labelName.text = value; }
        get { return labelName.text; }
    }

    void OnClick()
    {
        if (enabled)
        {
            if (funcNotify != null)
            {
                funcNotify.CallbackNotify();
            }
            isChecked = true;
            MyTool.SendLog(EventReceiver, gameObject);
        }
    }

    public void check(bool state, bool sendMsg)
    {
        // Checking a tab that is already checked returns early, so no second message is sent.
        // Turning a tab off always runs.
        if (state && mChecked == state) return;

        if (state && radioButtonRoot != null)
        {
            NavipaneItem[] items = radioButtonRoot.GetComponentsInChildren<NavipaneItem>();
            for (int i = 0, imax = items.Length; i < imax; i++)
            {
                NavipaneItem item = items[i];
                // Other tabs are turned off with sendMsg false, so only the newly checked tab
                // reports.
                if (item != this && item.radioButtonRoot == radioButtonRoot)
                {
                    item.check(false, false);
                }                
            }
        }
        mChecked = state;
        if (state)
        {
            labelName.transform.localScale = new Vector3(32, 32, 1);
            labelName.color = Color.yellow;
            labelName.transform.localPosition = new Vector3(0, 35.53177f, -0.5f);
        }
        else
        {
            labelName.transform.localScale = new Vector3(28, 28, 1);
            labelName.color = Color.white;
            labelName.transform.localPosition = new Vector3(0, 30.5f, -0.5f);
        }
        if (state)
        {
            spriteBackground.spriteName = Convert.ToString(spriteIds[1]);
            // The name of the tab's great-grandparent picks a wider background, so the transform
            // must have three ancestors.
            if (this.transform.parent.parent.parent.name.Equals("Panel - CountryAffairs(Clone) - 60803"))       //这是国政厅 暂时判断object名字不是判断场景ID
            {
                spriteBackground.transform.localScale = new Vector3(155f, 65f, 1);
            }
            else
            {
                spriteBackground.transform.localScale = new Vector3(120f, 65f, 1);
            }            
        }
        else
        {
            spriteBackground.spriteName = Convert.ToString(spriteIds[0]);
            if (this.transform.parent.parent.parent.name.Equals("Panel - CountryAffairs(Clone) - 60803"))       //这是国政厅 暂时判断object名字不是判断场景ID
            {
                spriteBackground.transform.localScale = new Vector3(145f, 60f, 1);
            }
            else
            {
                spriteBackground.transform.localScale = new Vector3(110f, 60f, 1);
            }
        }
        // GetLabelWidth replaces the x scale set above with the label width plus 40. Only the y
        // scale chosen above remains.
        GetLabelWidth();
        if (state && sendMsg && EventReceiver != null)
        {
            EventReceiver.SendMessage(EventFunctionName, Index, SendMessageOptions.DontRequireReceiver);
        }
    }

    public float GetLabelWidth()
    {        
        // The label width is relativeSize.x times its x scale. For example 3 × 28 = 84 gives a
        // background 124 wide and returns 62, the half width that FrameWorkViewScript uses to
        // space tabs.
        float l = labelName.relativeSize.x * labelName.transform.localScale.x;
        spriteBackground.transform.localScale = new Vector3(l + 40, spriteBackground.transform.localScale.y, spriteBackground.transform.localScale.z);
        return (l + 40) / 2;
    }

    /// <summary>
    /// Recomputes the background width whenever the tab is enabled.
    /// </summary>
    void OnEnable()
    {
        GetLabelWidth();
    }
}
