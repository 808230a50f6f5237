using UnityEngine;

/// <summary>
/// The main screen's award button, shown while there are awards to collect.
/// </summary>
public class MainUI : MonoBehaviour
{
    /// <summary>
    /// The main screen's award part, when it is open.
    /// </summary>
    public static MainUI award;

    public GameObject awardButton;

    void Awake()
    {
        award = this;
    }

    void OnDestroy()
    {
        if (award == this)
        {
            award = null;
        }
    }

    public void resetAwardButton()
    {
        Utils.SetActive(awardButton, GameCache.awards.Count > 0);
    }
}
