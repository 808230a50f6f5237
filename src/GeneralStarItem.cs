/*
 * One draggable star icon in a star bag. Setting Response shows the stack count when it is above
 * 1, then passes the detail to StarDetail, which picks the icon and an optional second icon from
 * GeneralStarManager's tables. When its checkbox turns on, it sends FunctionName with itself to
 * MParnt. Dropping another star onto it sends a star bag request in two cases. A star without a
 * general dropped on a different-level star that has one sends operation 1 with the target's
 * general. A star with a general dropped on one without sends operation 2 and clears that
 * general's cached GeneralStar.
 */
using System;
using com.think.data.cache.general;
using com.think.data.prefab;
using com.think.messages;
using com.think.scene.generalStar;
using UnityEngine;

public class GeneralStarItem : DraggableItem, IDroppable {
    public UILabel labelName;
    public UILabel labelNum;
    public UISprite spriteIcon;
    public UISprite spriteIcon2;
    public UISprite spriteBackground;
    public UISprite spriteBackground2;
    public UICheckbox checkBox;
    /// <summary>
    /// Message name sent to MParnt on selection. It can be changed through FunctionName.
    /// </summary>
    private string functionName = "OnSelectionStarItem";
    StarBagResponse response;
    StarDetailResponse starDetail;
    public GameObject MParnt { get; set; }

    public string FunctionName
    {
        get { return functionName; }
        set { functionName = value; }
    }

    void Awake()
    {
        // Falls back to a checkbox on the same object. GeneralStarPackage writes
        // checkBox.radioButtonRoot on each new item, so a checkbox must exist one way or the
        // other.
        if (checkBox == null)
        {
            checkBox = GetComponent<UICheckbox>();
        }
    }

    public StarBagResponse Response {
        set
        {
            response = value;

            if (response.Nums > 1)
            {
                labelNum.text = Convert.ToString(response.Nums);
                Utils.SetActive(spriteBackground2.gameObject, true);
                Utils.SetActive(labelNum.gameObject, true);
            }
            else
            {
                Utils.SetActive(spriteBackground2.gameObject, false);
                Utils.SetActive(labelNum.gameObject, false);
            }

            StarDetail = response.StarDetail;

        }
        get { return response; }
    }
    public bool CloseBackground
    {
        set {
            Utils.SetActive(spriteBackground.gameObject, value);
        }
    }
    public StarDetailResponse StarDetail {
        set
        {
            starDetail = value;
            SetStarInfo(starDetail);
        }
        get { return starDetail; }
    }

    void SetStarInfo(StarDetailResponse starDetail)
    {
        // IconID counts from 1, and the first table must cover it. The second table is used only
        // when it exists and is long enough, and "0" there hides spriteIcon2.
        int iconId = starDetail.IconID - 1;
        string[] starIcons = GeneralStarManager.instance.StarIcons();
        string[] starIcons2 = GeneralStarManager.instance.StarIcons2();
        spriteIcon.spriteName = starIcons[iconId];
        if (spriteIcon2 != null && starIcons2 != null && iconId < starIcons2.Length)
        {
            if (starIcons2[iconId].Equals("0"))
            {
                Utils.SetActive(spriteIcon2.gameObject, false);
            }
            else
            {
                Utils.SetActive(spriteIcon2.gameObject, true);
                spriteIcon2.spriteName = starIcons2[iconId];
            }
        }
    }    

    /// <summary>
    /// Only a change to checked is reported, and nothing is sent while MParnt is unset.
    /// </summary>
    void OnSelection(bool isActivate)
    {        
        if (isActivate && MParnt != null)
        {
            MParnt.SendMessage(functionName, this, SendMessageOptions.DontRequireReceiver);
        }
    }
    

    public void OnDrop(GameObject go)
    {
        GeneralStarItem item = go.GetComponent<GeneralStarItem>();
        if (item != null)
        {
            // In this branch the dragged item is always sent back with Back. A request goes out
            // only when the two Star_lvl values differ.
            if (item.starDetail.General_id == 0 && starDetail.General_id != 0)      //将星装上武将
            {
                if (item.starDetail.Star_lvl != starDetail.Star_lvl) {
                    //拖到不同等级，进行交换
                    RequestFactory.SendPlayerStarBagRequest(1,
                         item.starDetail.Star_id, item.starDetail.Star_id, starDetail.General_id);                    
                }
                //若拖到同等级的将星上，则什么都不做
                DraggableItem dragging = go.GetComponent<DraggableItem>();
                if (dragging != null)
                {
                    dragging.Back();
                }
            }
            else if (item.starDetail.General_id != 0 && starDetail.General_id == 0)
            {
                // Operation 2 carries the dragged star's own general. The local general cache is
                // cleared right away, without waiting for any reply. Other pairings, such as both
                // stars having generals, do nothing.
                RequestFactory.SendPlayerStarBagRequest(2, item.starDetail.Star_id, item.starDetail.Star_id, item.starDetail.General_id);
                GeneralResponse response = GeneralManager.instance.GetGeneralById(item.StarDetail.General_id);
                if (response != null)
                {
                    response.GeneralStar = null;
                }
            }
        }
    }
}
