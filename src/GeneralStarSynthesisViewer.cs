using com.think.messages;

/// <summary>
/// The star synthesis screen: the star bag and the lines of synthesis results.
/// </summary>
public class GeneralStarSynthesisViewer : SceneViewer
{
    public GeneralStarPackage starPackage;

    public GeneralStarSynthesisInfo synthesisResultInfo;

    public PlayerStarBagResponse StarList
    {
        set { starPackage.playerStarBag = value.StarBagList; }
    }

    public StarBagResponse StarBag
    {
        set { starPackage.StarBag = value; }
    }
}
