using UnityEngine;

/// <summary>
/// The ranking screen's prefabs, as the Unity editor holds them: the screen (scene 60203), a rank
/// type row and a player row.
/// </summary>
public static class Ranking
{
    public static void Register()
    {
        Host.Prefab<StandingViewScript>("Prefabs/Scenes/Standing", (screen, root) =>
        {
            screen.labelRank = Host.Add<UILabel>(root, "Rank");
            screen.gridRank = Host.Add<UIGrid>(root, "RankTypes");
            screen.gridRankListDetail = Host.Add<UIGrid>(root, "Players");
        });
        Host.Prefab<StandingItem>("Prefabs/RankItem", (item, root) =>
        {
            item.labelRankName = Host.Add<UILabel>(root, "Name");
            item.checkBox = root.AddComponent<UICheckbox>();
        });
        Host.Prefab<StandingRankDetailItem>("Prefabs/RankListDetailItem", (item, root) =>
        {
            item.labelRanks = Host.Many<UILabel>(root, "Label", 4);
            item.spriteBackground = Host.Add<UISprite>(root, "Background");
            root.AddComponent<BoxCollider>();
            UIButtonEventScript button = root.AddComponent<UIButtonEventScript>();
            button.receiver = root;
            button.functionName = "OnSelection";
        });
    }
}
