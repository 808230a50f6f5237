using UnityEngine;
using com.think.messages;

/// <summary>
/// The equipment's info of the production screen: its wash.
/// </summary>
public class ProductionItemInfoScript : MonoBehaviour
{
    public EquipmentWashBaseDataResponse EquipmentWashBaseDataResponse { get; set; }

    public WashStoneShopResponse WashStoneShopResponse { get; set; }

    public WashStoneBuyResponse WashStoneBuyResponse { get; set; }

    public EquipmentWashOpenResponse WashOpen { get; private set; }

    public void UnlockXiLian(EquipmentWashOpenResponse r) { WashOpen = r; }

    public void PlayJinJieAnimation() { }
}
