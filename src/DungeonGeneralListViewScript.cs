/// <summary>
/// The hero levels' generals (scene 60022).
/// </summary>
public class DungeonGeneralListViewScript : SceneViewer
{
    public StrategyListScript strategyList;
}
