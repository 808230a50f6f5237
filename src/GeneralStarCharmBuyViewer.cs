/*
 * Shows the purchase options for one charm type and sends a store request for the option chosen.
 * Setting CharmType takes the first matching CharmItem from GeneralStarManager. It fills the icon,
 * name, info and two obtain-way labels, and writes one amount and price line per purchase tier.
 * OnShop then buys the chosen tier of that item and closes the view.
 */
using System;
using System.Collections.Generic;
using com.think.scene.generalStar;
using UnityEngine;

public class GeneralStarCharmBuyViewer : SceneViewer {
    public UILabel[] labelCharmPrice;
    public UILabel[] labelBuyNum;
    public UILabel labelViewCharmTip;
    public UILabel labelCharmName;
    public UILabel[] labelGetWar;
    public UISprite spriteCharmIcon;
    CharmItem charmItem;
    byte charmType;
    string buyNumTip = "购买&个";
    string buyKey = "&";
    public byte CharmType 
    {
        set
        {
            charmType = value;
            List<CharmItem> charms = GeneralStarManager.instance.GetCharms();
            if (charms != null)
            {
                for (int i = 0, imax = charms.Count; i < imax; i++)
                {
                    CharmItem item = charms[i];
                    if (item.CharmType == charmType)
                    {
                        charmItem = item;

                        spriteCharmIcon.spriteName = Convert.ToString(item.CharmIcon);
                        labelViewCharmTip.text = item.CharmInfo ;
                        labelCharmName.text = item.CharmName;
                        labelGetWar[0].text = item.GetWay1;
                        labelGetWar[1].text = item.GetWay2;

                        string unitPrice = item.CharmPriceType == 0 ? "元宝" : "铜钱";
                        // Only tiers within both CharmBuyNum and labelBuyNum are written and
                        // shown. The "&" in buyNumTip is replaced by the tier amount.
                        // labelCharmPrice needs at least as many entries.
                        for (int j = 0, jmax = item.CharmBuyNum.Length, kmax = labelBuyNum.Length; j < jmax && j < kmax; j++)
                        {
                            labelBuyNum[j].text = Utils.replace(buyNumTip, buyKey, Convert.ToString(item.CharmBuyNum[j]));
                            Utils.SetActive(labelBuyNum[j].gameObject.transform.parent.gameObject,true);
                            // The price is amount × unit price × discount / 100 in integer
                            // arithmetic, for example 10 × 50 × 90 / 100 = 450. It is followed by
                            // one currency word when CharmPriceType is 0 and the other word
                            // otherwise.
                            labelCharmPrice[j].text = item.CharmBuyNum[j] * item.CharmPrice * item.CharmBuyDiscount[j] / 100 + unitPrice;
                        }
                        break;
                    }
                }
            }
        }
    }

    void OnShop(int keyEvent)
    {
        if (charmItem != null)
        {
            // keyEvent counts tiers from 1. The amount is cast to byte, so counts above 255 wrap.
            // Nothing is sent until CharmType has found a match.
            RequestFactory.SendStoreRequest(2, charmItem.CharmInstanceID[keyEvent - 1], (byte)charmItem.CharmBuyNum[keyEvent - 1]);
            OnBack();
        }
    }
}
