using UnityEngine;

/// <summary>
/// The result text of the synthesis screen, a line per result.
/// </summary>
public class GeneralStarSynthesisInfo : MonoBehaviour
{
    public UILabel labelInfo;

    public string AddSynthesisInfo
    {
        set { labelInfo.text = string.IsNullOrEmpty(labelInfo.text) ? value : labelInfo.text + "\n" + value; }
    }
}
