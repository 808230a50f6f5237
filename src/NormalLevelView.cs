/*
 * Holds the dungeon map screen's list and award box responses; the two general responses can be
 * replaced only through the UpdateDungeonGeneral overloads, which are chosen by argument type.
 */
using com.think.messages;

/// <summary>
/// The levels of a dungeon map (scene 60006).
/// </summary>
public class NormalLevelView : SceneViewer
{
    public StrategyListScript strategyList;

    public DungeonGeneralListResponse DungeonList { get; set; }

    public AwardBoxListRensponse AwardList { get; set; }

    public DungeonGeneralModelResponse DungeonGeneralModel { get; private set; }

    public DungeonGeneralResponse DungeonGeneral { get; private set; }

    public void UpdateDungeonGeneral(DungeonGeneralModelResponse r) { DungeonGeneralModel = r; }

    public void UpdateDungeonGeneral(DungeonGeneralResponse r) { DungeonGeneral = r; }
}
