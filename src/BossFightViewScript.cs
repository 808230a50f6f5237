/*
 * Holds the boss fight scene's state, which the class also serves for an expedition's world boss:
 * references to its child scripts, the last response of each kind, and a growing list of result
 * tips.
 */
using com.think.messages;
using System.Collections.Generic;

/// <summary>
/// The boss fight (scene 50112), also the world boss of an expedition (scene 50122).
/// </summary>
public class BossFightViewScript : SceneViewer
{
    public BossFightInfoScript bossFightInfo;

    public BossViewInfoScript bossViewInfo;

    public PlayerBossFightResponse bossPlayerResponse;

    public BossFightMenuResponse BossFightMenu { get; set; }

    public ListPlayerBossFightResponse ListPlayerBossFight { get; set; }

    public BossFightResultResponse PlayerBossFightResult { get; set; }

    public PlayerBossFightHarmResponse PlayerBossfightharm { get; set; }

    public BossFightSynopsisListResponse BossFightSynopsis { get; set; }

    public BossFightPeopleNumberResponse BossFightPeopleNumber { get; set; }

    public bool IsWorldBoss { get; set; }

    public ExpeditionResponse Expedition { get; set; }

    public ExpeditionFightResponse ExpeditionFight { get; set; }

    public ExpeditionFightResultResponse ExpeditionFightResult { get; set; }

    /// <summary>
    /// Created empty with the object and never replaced; AddBossResultTips appends, so tips pile up
    /// in arrival order, duplicates kept, and nothing here clears them.
    /// </summary>
    public List<string> BossResultTips { get; } = new List<string>();

    public void AddBossResultTips(string result) { BossResultTips.Add(result); }
}
