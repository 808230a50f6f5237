/*
 * Checks the rules and branches behind the screens, mostly with no socket at all. Each test loads
 * a screen from its prefab, sets its properties or sends it UI messages directly, and asserts
 * labels, sprites, positions, tips and static flags. Only the drop test boots the stub server, and
 * it uses a TOP request as a marker that the socket has delivered everything sent before it. Skill
 * effects use GameTest.Fight, with slot i placed at x = i.
 */
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.data.skill;
using com.think.data.switchScene;
using com.think.messages;
using UnityEngine;
using Xunit;

/// <summary>
/// The rules and branches the screens rest on, related cases grouped.
/// </summary>
public class RulesTests : GameTest
{
    /// <summary>
    /// Loads scene 60006 and returns the frame inside it. Tests then set SceneId themselves to
    /// drive the frame's per-scene branches.
    /// </summary>
    static FrameWorkViewScript Frame()
    {
        return SceneManager.Instance.loadScene(60006).GetComponentInChildren<FrameWorkViewScript>();
    }

    [Fact]
    public void RevertSpriteAndBackIdFollowTheSceneId()
    {
        // For scene 60003 the back button's FunctionId is 60003999, the scene id followed by 999.
        // Switching to 60006 changes the revert sprite, shows the title's parent and hides the
        // help button.
        FrameWorkViewScript frame = Frame();
        frame.SceneId = 60003;
        Assert.Equal("10204", frame.spriteRevert.spriteName);
        Assert.Equal(60003999, frame.btnBack.GetComponent<FunctionNotify>().FunctionId);
        frame.SceneId = 60006;
        Assert.Equal("10655", frame.spriteRevert.spriteName);
        Assert.True(frame.labelTitle.transform.parent.gameObject.activeSelf);
        Assert.False(frame.btnHelp.gameObject.activeSelf);
    }

    [Fact]
    public void TabsSitEdgeToEdgeByLabelWidth()
    {
        FrameWorkViewScript frame = Frame();
        frame.SceneId = 60049;
        // In the expected values the selected three-character tab counts 32 per character and the
        // unselected one-character tab counts 28, each plus 40. That gives widths 136 and 68. Tab
        // 1 sits at 136/2 + 68/2 = 102 so the two tabs touch, and its collider is 68 wide and 80
        // high.
        frame.NavipaneItems = new List<NaviPaneItem> { Tab("三个字", true), Tab("一", false) };
        NavipaneItem[] tabs = frame.navipanes;
        Assert.Equal((3 * 32 + 40) / 2f + (1 * 28 + 40) / 2f, tabs[1].transform.localPosition.x);
        Assert.Equal(new Vector3(1 * 28 + 40, 80, 0), tabs[1].GetComponent<BoxCollider>().size);
        // The selected tab uses sprite "10099" and the other "10098". Only two items are given, so
        // the third tab object is hidden.
        Assert.Equal(new[] { "10099", "10098" }, tabs.Take(2).Select(t => t.spriteBackground.spriteName));
        Assert.False(tabs[2].gameObject.activeSelf);
    }

    static NaviPaneItem Tab(string name, bool selection)
    {
        NaviPaneItem item = new NaviPaneItem();
        item.Name = name;
        item.Selection = selection;
        return item;
    }

    [Fact]
    public void SwitchLoadsOnlySceneTargetsOtherThanItself()
    {
        GameCache.playerStrategy = ScreenTests.Strategies(0);
        StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        FrameWorkViewScript frame = screen.GetComponentInChildren<FrameWorkViewScript>();
        Assert.True(screen);
        // Clicking tab 2 and then tab 0, the screen's own tab, must neither destroy the screen nor
        // load 60006. The stored tab index ends at 0. Assert.True(screen) uses Unity's
        // object-to-bool conversion, which turns false once the object is destroyed.
        Host.Click(frame.navipanes[2]);
        Host.Click(frame.navipanes[0]);
        Host.Frames(1);
        Assert.True(screen);
        Assert.Equal(0, GameCache.SceneNavipaneIndexs[60049]);
        Assert.Null(SceneManager.Instance.getSceneViewer(60006));

        // The revert button goes to defaultSceneId. The old screen is gone only after one frame,
        // by which point 60006 is loaded.
        SceneManager.Instance.defaultSceneId = 60006;
        Host.Click(ScreenTests.Find<UIButtonEventScript>(frame, "OnRevert0"));
        Host.Frames(1);
        Assert.False(screen);
        Assert.NotNull(SceneManager.Instance.getSceneViewer(60006));
    }

    [Fact]
    public void CombatPowerKeepsTheValueAndTheRiseWaits()
    {
        FrameWorkViewScript frame = Frame();
        // The first update sets the label to 1000 immediately. With IsImmediateFightCapaCity off,
        // a rise to 1200 keeps the label at 1000 and stores 200 as pending. A drop to 900 is shown
        // at once. ImmediateFightCapaCity then reads 1500 from PlayerManager and clears the
        // pending amount to 0.
        frame.UpdatePlayerProperty(Property.fight_capacity, 1000);
        frame.IsImmediateFightCapaCity = false;
        frame.UpdatePlayerProperty(Property.fight_capacity, 1200);
        Assert.Equal("1000", frame.labelFight_CapaCity.text);
        Assert.Equal(200, frame.HasChangeFightCapaCityNum);
        frame.UpdatePlayerProperty(Property.fight_capacity, 900);
        Assert.Equal("900", frame.labelFight_CapaCity.text);
        PlayerManager.instance.SetProperty(Property.fight_capacity, 1500);
        frame.ImmediateFightCapaCity();
        Assert.Equal(("1500", 0), (frame.labelFight_CapaCity.text, frame.HasChangeFightCapaCityNum));
    }

    [Fact]
    public void CharmPriceIsDiscountedInCoinsAndAnUnknownTypeChangesNothing()
    {
        GeneralStarCharmBuyViewer screen = SceneManager.Instance.loadScene<GeneralStarCharmBuyViewer>(60604);
        screen.CharmType = 2;
        // For type 2 the ten-piece price is 19000, not 10 × 2000 = 20000. Setting the unknown type
        // 9 leaves the name from type 2 in place.
        Assert.Equal(new[] { "2000铜钱", "19000铜钱" }, screen.labelCharmPrice.Select(l => l.text));
        screen.CharmType = 9;
        Assert.Equal("吉星符", screen.labelCharmName.text);
    }

    [Fact]
    public void StarBagSkipsEmptyStarsOnlyInSingleUpdates()
    {
        GeneralStarSynthesisViewer screen = SceneManager.Instance.loadScene<GeneralStarSynthesisViewer>(60600);
        UIGrid grid = screen.starPackage.gridStar;
        // Single StarBag updates with Nums 0 add no item, but a full StarList still adds its
        // Nums-0 star.
        screen.StarBag = ScreenTests.Star(1, 1, 0, 0);
        screen.StarBag = ScreenTests.Star(2, 1, 0, 0);
        Assert.Empty(grid.transform.children);
        PlayerStarBagResponse bag = new PlayerStarBagResponse();
        bag.StarBagList = new List<StarBagResponse> { ScreenTests.Star(3, 1, 0, 0) };
        screen.StarList = bag;
        Assert.Single(grid.transform.children);
    }

    [Fact]
    public void DropsOfTheSameLevelOrSameKindSendNothing()
    {
        Boot();
        GeneralStarUpgradeViewer screen = SceneManager.Instance.loadScene<GeneralStarUpgradeViewer>(60602);
        PlayerStarBagResponse bag = new PlayerStarBagResponse();
        // Stars 1 and 2 share level 2, and stars 2 and 3 are both tied to a general. The drop
        // attempts are onto another item, between two items and onto the screen object itself.
        bag.StarBagList = new List<StarBagResponse> { ScreenTests.Star(1, 2, 1, 0), ScreenTests.Star(2, 2, 1, 7), ScreenTests.Star(3, 1, 1, 8) };
        screen.StarList = bag;
        GeneralStarItem[] items = screen.starPackage.gridStar.GetComponentsInChildren<GeneralStarItem>();
        Vector3 start = items[0].transform.localPosition;
        items[0].SendMessage("OnPress", true);
        items[0].SendMessage("OnDrag", new Vector2(5, 5));
        items[1].SendMessage("OnDrop", items[0].gameObject);
        // A drop that is turned down puts the dragged item back where it started.
        Assert.Equal(start, items[0].transform.localPosition);
        items[2].SendMessage("OnDrop", items[1].gameObject);
        items[1].SendMessage("OnDrop", screen.gameObject);
        // The socket keeps order, so once this TOP request has arrived any star-bag request sent
        // by the drops would have arrived before it. Finding none proves the drops sent nothing.
        RequestFactory.SendTopRequest(0);
        Request(RequestFactory.TOP);
        Assert.Empty(server.Requests.Where(r => r.requestType == RequestFactory.PLAYER_STAR_BAG));
    }

    [Fact]
    public void RankRowsShowChangeOnlyWhenTheyCanAndColourTheTopThree()
    {
        // Instantiates the row prefab on its own, with no screen around it. With Contrast left at
        // 0 the change label keeps its old text.
        StandingRankDetailItem row = Utils.getInst(null, Resources.Load("Prefabs/RankListDetailItem")).GetComponent<StandingRankDetailItem>();
        row.labelRanks[3].text = "old";
        TopPlayerResponse player = new TopPlayerResponse();
        player.Top_id = 5;
        row.Response = player;
        Assert.Equal("old", row.labelRanks[3].text);
        // With only three labels, a non-zero Contrast must not reach for a fourth label, and the
        // rank column still fills.
        row.labelRanks = row.labelRanks.Take(3).ToArray();
        player.Contrast = 4;
        row.Response = player;
        Assert.Equal("5", row.labelRanks[0].text);

        StandingViewScript screen = SceneManager.Instance.loadScene<StandingViewScript>(60203);
        // A TopResponse with no type list leaves the type grid empty.
        screen.Response = new TopResponse();
        Assert.Empty(screen.gridRank.transform.children);
    }

    [Fact]
    public void StrategyCategoriesNeedALearnedStrategy()
    {
        StrategyViewScript.StrategyType = 0;
        GameCache.playerStrategy = ScreenTests.Strategies(1);
        StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        // Category 2 with no learned strategy only raises a tip. Once a type 0 strategy is
        // learned, selecting category 2 still leaves StrategyType at 0.
        screen.SendMessage("OnSelectionStrategy", 2);
        Assert.Equal("尚未学会军策", SceneManager.tips.Last());
        GameCache.playerStrategy.ListStrategy.Add(ScreenTests.Strategy(1, 0, "长蛇阵"));
        screen.SendMessage("OnSelectionStrategy", 2);
        Assert.Equal(0, StrategyViewScript.StrategyType);
        PlayerManager.instance.SetProperty(Property.gold, 10);
        PlayerManager.instance.SetProperty(Property.token, 0);
        // Spurt 2 checks token: with 0 it shows a tip and opens no buy screen. Spurt 1 checks
        // gold: with 10 it opens the buy screen as BuyType 3.
        screen.SendMessage("OnSpurt", 2);
        Assert.Equal("军令不足，无法兑换", SceneManager.tips.Last());
        Assert.Null(SceneManager.Instance.getSceneViewer(60051));
        screen.SendMessage("OnSpurt", 1);
        Assert.Equal(3, SceneManager.Instance.getSceneViewer<TechniqueBuyViewScript>(60051).BuyType);
    }

    [Fact]
    public void TechniqueTradesTruncateAndTypeFiveSwapsTheRoles()
    {
        GameCache.playerStrategy = ScreenTests.Strategies(0);
        PlayerManager.instance.SetProperty(Property.token, 10);
        TechniqueBuyViewScript screen = SceneManager.Instance.loadScene<TechniqueBuyViewScript>(60051);
        // Token 10 × slider 0.35 gives 3.5, which truncates to 3 spent. That buys 3 × Token_ratio
        // 2 = 6 knowledge.
        screen.BuyType = 4;
        screen.slider.sliderValue = 0.35f;
        Assert.Equal("花费[e2e2e2]3[-]军令，购买[71c800]6[-]知识", screen.labelInfo.text);
        // Type 5 takes its title and its ratio of 3 from Target and Ratio. Here the amount
        // received is the one the ratio is applied to: 100 received costs 100 × 3 = 300.
        screen.BuyType = 5;
        screen.Ratio = 3;
        screen.Target = "兵书";
        Assert.Equal("兵书兑换", screen.labelTitle.text);
        screen.SendMessage("OnMax");
        Assert.Equal("花费[e2e2e2]300[-]秘笈残卷，兑换[71c800]100[-]兵书", screen.labelInfo.text);
    }

    [Fact]
    public void SkillEffectKeepPicksWhereItLands()
    {
        Transform[] enemies, mine;
        SkillEffectCreator creator = Fight(1f, out enemies, out mine);
        GameObject fight = creator.gameObject;
        FightSoliderScript target = Host.Add<FightSoliderScript>(Host.Go("Line", fight), "Target");
        FightSoliderScript other = Host.Add<FightSoliderScript>(fight, "Other");
        target.isEnemy = true;
        target.GroupIndex = 5;
        target.transform.localPosition = new Vector3(9, 9, 0);
        other.transform.localPosition = new Vector3(7, 7, 0);
        FightSoliderScript[] harmed = { target, other, null };
        FightActionResponse action = new FightActionResponse();
        // Each skill lands somewhere different for the same target with GroupIndex 5. Skill 302
        // lands on enemy slot 4, 303 on enemy slot 2, and 304 on the second harmed soldier at (7,
        // 7, 0). The null entry in harmed must be tolerated.
        foreach ((int skill, Vector3 at) in new[] { (302, new Vector3(4, 0, 0)), (303, new Vector3(2, 0, 0)), (304, new Vector3(7, 7, 0)) })
        {
            action.SkillID = skill;
            Assert.Equal(at, creator.CreateSK(action, null, target, harmed, enemies, mine).transform.localPosition);
        }
        Assert.Equal(0.4f, other.hitTime);
        Assert.Equal(0.3f, fight.GetComponentsInChildren<SM_destroyThisTimedC>()[0].skillTime);
        // With no harmed list at all, skill 304 lands on the target.
        Assert.Equal(target.transform.localPosition, creator.CreateSK(action, null, target, null, enemies, mine).transform.localPosition);

        // Once the target is not an enemy, skill 301 lands on the target itself rather than on
        // enemy slot 4.
        target.isEnemy = false;
        action.SkillID = 301;
        Assert.Equal(target.transform.localPosition, creator.CreateSK(action, null, target, harmed, enemies, mine).transform.localPosition);
    }

    [Fact]
    public void HelpExitsWithItsView()
    {
        // The static Exists flag follows the help view's lifetime. It turns on and off only one
        // frame after the load or the removal.
        Assert.False(StrategyHelpViewScript.Exists);
        SceneManager.Instance.loadScene(60053);
        Host.Frames(1);
        Assert.True(StrategyHelpViewScript.Exists);
        SceneManager.Instance.RemoveScene(60053);
        Host.Frames(1);
        Assert.False(StrategyHelpViewScript.Exists);
    }
}
