/*
 * Fills a star detail panel from a StarDetailResponse: name, level, icon with an optional overlay
 * sprite, and one "name：value" line per attribute.
 */
using System;
using System.Text;
using com.think.messages;
using com.think.scene.generalStar;
using UnityEngine;

public class GeneralStarDetailViewer : SceneViewer {
    public UILabel labelName;
    public UILabel labelLv;
    public UILabel labelAttribute;
    public UISprite spriteIcon;

    public StarDetailResponse Response
    {
        set
        {
            StarDetailResponse item = value;
            labelName.text = item.StarName;
            labelLv.text = "Lv." + item.Star_lvl;

            string[] starIcons = GeneralStarManager.instance.StarIcons();
            string[] starIcons2 = GeneralStarManager.instance.StarIcons2();
            // IconID counts from 1 while the icon tables count from 0. An entry of "0" in the
            // second table means no overlay.
            int iconId = item.IconID - 1;
            spriteIcon.spriteName = starIcons[iconId];
            if (!starIcons2[iconId].Equals("0"))
            {
                // The overlay comes from Utils.getInst on the icon's parent and the icon object.
                // It is placed at the icon's position with its own fixed scale.
                UISprite overlaySprite = Utils.getInst(spriteIcon.transform.parent.gameObject, spriteIcon.gameObject).GetComponent<UISprite>();
                overlaySprite.spriteName = starIcons2[iconId];
                overlaySprite.transform.localPosition = spriteIcon.transform.localPosition;
                overlaySprite.transform.localScale = new Vector3(28, 71, 1);
            }
            if (item.AttributeMap != null)
            {
                StringBuilder sb = new StringBuilder();
                string seg1 = "：";
                string seg2 = "\n";

                foreach (var key in item.AttributeMap.Keys)
                {
                    // Each key is turned into a display name through
                    // GameCache.PropertiesNameMapping, so every key must be present there.
                    sb.Append(GameCache.PropertiesNameMapping[key]).Append(seg1).Append(item.AttributeMap[key]).Append(seg2);
                }
                // Drops the trailing newline. With no attributes the length clamps to 0 and the
                // label becomes empty.
                int len = Math.Max(sb.ToString().Length - 1, 0);
                labelAttribute.text = sb.ToString().Substring(0, len);
            }
        }
    }
}
