using UnityEngine;
using com.think.messages;

/// <summary>
/// One strategy: a page of the strategy list or a slot of the strategy screen.
/// </summary>
public class StrategyInfoScript : MonoBehaviour
{
    public UILabel labelName;
    public UILabel labelLevel;
    PlayerStrategyResponse response;
    float dragY;

    public byte PageIndex { get; set; }

    public StrategyListScript Viewer { get; set; }

    public PlayerStrategyResponse Response
    {
        get { return response; }
        set
        {
            response = value;
            labelName.text = response.Strategy_name;
            labelLevel.text = response.Strategy_level + "级";
        }
    }

    void OnDrag(Vector2 delta)
    {
        dragY += delta.y;
    }

    /// <summary>
    /// A finished drag turns the page: forward when dragged up.
    /// </summary>
    void OnPress(bool pressed)
    {
        if (!pressed && dragY != 0 && Viewer != null)
        {
            Viewer.endDrag(PageIndex, dragY > 0);
        }
        dragY = 0;
    }
}
