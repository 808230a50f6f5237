/*
 * Keeps a grid of GeneralStarItem objects in step with the player's star bag. playerStarBag
 * replaces everything: it destroys the existing items and builds one per response. StarBag applies
 * a single response by updating the item with the same Star_id, removing that item when Nums is 0,
 * or adding a new one. Items are made from a prefab fetched once, told where to send selection
 * messages, and named from their star level.
 */
using System.Collections.Generic;
using com.think.data.prefab;
using com.think.messages;
using UnityEngine;

public class GeneralStarPackage : MonoBehaviour {
    public UIGrid gridStar;
    /// <summary>
    /// Prefab from PrefabComponentManager, fetched on first need and reused. If the fetch gives
    /// null, playerStarBag adds nothing and tries again on the next call.
    /// </summary>
    Object objStar;
    List<GeneralStarItem> starItems;
    
    public GameObject MParnt 
    { get; set; }

    private string functionName = "OnSelectionStarItem";
    public string FunctionName {
        get { return functionName; }
        set { functionName = value; }
    }

    /// <summary>
    /// Copied to each new item's SkipDragSelf.
    /// </summary>
    public bool skipDragSelf = true;

    public List<StarBagResponse> playerStarBag {
        set
        {
            if (starItems == null)
            {
                starItems = new List<GeneralStarItem>();
            }else{
                clearList();
            }
            List<StarBagResponse> items = value;

            if (objStar == null)
            {
                objStar = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM);
            }

            if (objStar != null)
            {
                for (int i = 0, imax = items.Count; i < imax; i++)
                {
                    AddItem(items[i], objStar);
                }
                gridStar.Reposition();
            }
        }
    }

    public StarBagResponse StarBag
    {
        set {
            StarBagResponse response = value;
            if (objStar == null)
            {
                objStar = PrefabComponentManager.instance.GetPrefabComponent(Param.GENERAL_STAR_ITEM);
            }
            if (starItems == null) {
                starItems = new List<GeneralStarItem>();
				//若进入普通模式，将星数量为0不做添加操作
                if (response.Nums != 0)
                {
                    AddItem(response, objStar);
                }
            }else {
                bool isSame = false;
                // Items are matched by Star_id and the loop stops at the first match. A non-zero
                // count refreshes the item, and a zero count destroys it and repositions the grid.
                // With no match, a non-zero count appends a new item.
                for (int i = 0; i < starItems.Count; i++)
                {
                    if (starItems[i].StarDetail.Star_id == response.Star_id)
                    {
                        if (response.Nums != 0)
                        {
                            starItems[i].Response = response;
                        }
                        else
                        {
                            //当item白 (将星数量为0)
                            Utils.SetActive(starItems[i].gameObject, false);
                            Destroy(starItems[i].gameObject);
                            starItems.RemoveAt(i);
                            gridStar.Reposition();
                        }
                        isSame = true;
                        break;
                    }
                }

                if (!isSame && response.Nums != 0)
                {
                    AddItem(response, objStar);
                    gridStar.Reposition();
                }
            }
        }
    }

    GeneralStarItem AddItem(StarBagResponse response, Object objStar)
    {        
        GeneralStarItem item = Utils.getInst(gridStar.gameObject, objStar).GetComponent<GeneralStarItem>();
        if (item != null)
        {
            // Selection messages go to MParnt when it is set, otherwise to this package. The same
            // transform is the checkbox's radio root, so the items under it act as one radio
            // group.
            item.MParnt = MParnt == null ? gameObject : MParnt;
            item.checkBox.radioButtonRoot = item.MParnt.transform;
            item.Response = response;
            item.SkipDragSelf = skipDragSelf;
            // The name is "star" plus 999999 minus the level, so level 3 gives star999996 and
            // higher levels get smaller numbers.
            item.name = "star" + (999999 - response.StarDetail.Star_lvl);
            starItems.Add(item);
        }
        return item;
    }

    void clearList()
    {
        if (starItems != null)
        {
            // Removes from the front until the list is empty, hiding each object before Destroy.
            while (starItems.Count > 0)
            {
                Utils.SetActive(starItems[0].gameObject, false);
                Destroy(starItems[0].gameObject);
                starItems.RemoveAt(0);
            }
        }
    }
}
