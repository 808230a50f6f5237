/*
 * Opens each screen from its prefab through SceneManager and drives it the way a player would.
 * Buttons are clicked with Host.Click, and drags and drops are sent as OnPress, OnDrag and OnDrop
 * messages. Each test asserts labels, sprites, layout, cache state and the requests that reach the
 * stub server. The static builders here (Strategy, Strategies, Star, Find) also feed ResponseTests
 * and RulesTests. Tests that need the socket call Boot themselves, and the rest run with no
 * server.
 */
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.data.skill;
using com.think.messages;
using com.think.scene.generalStar;
using UnityEngine;
using Xunit;

/// <summary>
/// Each screen opened from its prefab through SceneManager and driven as a player.
/// </summary>
public class ScreenTests : GameTest
{
    /// <summary>
    /// Strategy_level is set equal to the id, so Strategy(3, ...) shows as "3级" on the detail
    /// screen.
    /// </summary>
    public static PlayerStrategyResponse Strategy(int id, int type, string name)
    {
        PlayerStrategyResponse ps = new PlayerStrategyResponse();
        ps.Strategy_id = id;
        ps.Strategy_type = type;
        ps.Strategy_name = name;
        ps.Strategy_level = id;
        return ps;
    }

    /// <summary>
    /// The fixed ratios drive every trade check. 20 gold buys 20 × 3 = 60 knowledge, and 3 token
    /// buys 3 × 2 = 6.
    /// </summary>
    public static PlayerStrategyListResponse Strategies(int current, params PlayerStrategyResponse[] list)
    {
        PlayerStrategyListResponse response = new PlayerStrategyListResponse();
        response.ListStrategy = list.ToList();
        response.Strategy_id = current;
        response.Gold_ratio = 3;
        response.Token_ratio = 2;
        return response;
    }

    /// <summary>
    /// Star_lvl and IconID share the level, and the detail repeats the star's id and General_id. A
    /// level 2 star therefore shows icon "20002", and General_id 0 marks a star tied to no general.
    /// </summary>
    public static StarBagResponse Star(int id, int level, int nums, int generalId)
    {
        StarBagResponse star = new StarBagResponse();
        star.Star_id = id;
        star.Nums = nums;
        star.General_id = generalId;
        star.StarDetail = new StarDetailResponse();
        star.StarDetail.Star_id = id;
        star.StarDetail.Star_lvl = level;
        star.StarDetail.IconID = level;
        star.StarDetail.General_id = generalId;
        return star;
    }

    /// <summary>
    /// Searches inactive children too and matches the exact object name, such as "OnSpurt1". First
    /// throws InvalidOperationException when nothing matches, which fails the test at that point.
    /// </summary>
    public static T Find<T>(Component root, string name) where T : Component
    {
        return root.GetComponentsInChildren<T>(true).First(c => c.name == name);
    }

    [Fact]
    public void FrameShowsTheScenesTabsAndSwitchesScene()
    {
        GameCache.playerStrategy = Strategies(0);
        PlayerManager.instance.SetProperty(Property.fight_capacity, 1000);
        StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        // On 60049 the frame shows the scene's title and three tabs, with the selected tab yellow
        // and the others white. The help button is shown, and the combat-power label follows later
        // PlayerManager changes.
        FrameWorkViewScript frame = screen.GetComponentInChildren<FrameWorkViewScript>();
        Assert.Equal("军策", frame.labelTitle.text);
        Assert.Equal(new[] { "军策", "关卡", "说明" }, frame.navipanes.Select(t => t.Name));
        Assert.Equal(Color.yellow, frame.navipanes[0].labelName.color);
        Assert.Equal(Color.white, frame.navipanes[1].labelName.color);
        Assert.True(frame.btnHelp.gameObject.activeSelf);
        Assert.Equal("10204", frame.spriteRevert.spriteName);
        Assert.Equal("1000", frame.labelFight_CapaCity.text);
        PlayerManager.instance.SetProperty(Property.fight_capacity, 1200);
        Assert.Equal("1200", frame.labelFight_CapaCity.text);

        // Clicking tab 1 clears its notify highlight, stores 1 as the scene's tab index and loads
        // 60006 at once. The old screen is destroyed only on the next frame.
        GameObject notice = frame.navipanes[1].GetComponent<FunctionNotify>().highLight;
        Assert.True(notice.activeSelf);
        Host.Click(frame.navipanes[1]);
        Assert.False(notice.activeSelf);
        Assert.Equal(1, GameCache.SceneNavipaneIndexs[60049]);
        Assert.NotNull(SceneManager.Instance.getSceneViewer<NormalLevelView>(60006));
        Host.Frames(1);
        Assert.False(screen);

        // The back button inside 60006 removes that scene after one frame.
        Host.Click(Find<UIButtonEventScript>(SceneManager.Instance.getSceneViewer(60006), "OnBack0"));
        Host.Frames(1);
        Assert.Null(SceneManager.Instance.getSceneViewer(60006));
    }

    [Fact]
    public void StarConfigLoadsFromResources()
    {
        // Reads the star configuration from Resources. Charm type 2 offers buy counts 1 and 10,
        // the icon list's second entry is "20002", and stars can be bought from level 20.
        CharmItem charm = GeneralStarManager.instance.GetCharms().First(c => c.CharmType == 2);
        Assert.Equal("吉星符", charm.CharmName);
        Assert.Equal(new[] { 1, 10 }, charm.CharmBuyNum);
        Assert.Equal("20002", GeneralStarManager.instance.StarIcons()[1]);
        Assert.Equal(20, GeneralStarManager.instance.StarBuyLv);
    }

    [Fact]
    public void CharmBuyFillsFromTheCharmAndBuys()
    {
        Boot();
        GeneralStarCharmBuyViewer screen = SceneManager.Instance.loadScene<GeneralStarCharmBuyViewer>(60604);
        // For charm type 1 the second buy option is "购买10个" at "450元宝", and its row is shown.
        screen.CharmType = 1;
        Assert.Equal("护心符", screen.labelCharmName.text);
        Assert.Equal("501", screen.spriteCharmIcon.spriteName);
        Assert.Equal("商城购买", screen.labelGetWar[0].text);
        Assert.Equal("购买10个", screen.labelBuyNum[1].text);
        Assert.Equal("450元宝", screen.labelCharmPrice[1].text);
        Assert.True(screen.labelBuyNum[1].transform.parent.gameObject.activeSelf);

        // OnShop2 buys the second option. It sends a STORE request of Type 2 for instance 40002
        // with Num 10, and then closes 60604.
        Host.Click(Find<UIButtonEventScript>(screen, "OnShop2"));
        StoreRequest request = (StoreRequest)Request(RequestFactory.STORE).request;
        Assert.Equal((2, 40002, 10), (request.Type, request.Instance_id, request.Num));
        Assert.Null(SceneManager.Instance.getSceneViewer(60604));
    }

    [Fact]
    public void StarDetailShowsTheStar()
    {
        GeneralStarDetailViewer screen = SceneManager.Instance.loadScene<GeneralStarDetailViewer>(60605);
        StarDetailResponse star = Star(5, 2, 1, 0).StarDetail;
        star.StarName = "破军";
        star.AttributeMap = new Dictionary<int, int> { { 1, 5 }, { 2, 3 } };
        // Attribute key 1 renders as "武力" and key 2 as "智力", one per line. The icon's parent also
        // holds a second sprite, "20102".
        screen.Response = star;
        Assert.Equal("破军", screen.labelName.text);
        Assert.Equal("Lv.2", screen.labelLv.text);
        Assert.Equal("20002", screen.spriteIcon.spriteName);
        Assert.Equal("武力：5\n智力：3", screen.labelAttribute.text);
        UISprite[] icons = screen.spriteIcon.transform.parent.GetComponentsInChildren<UISprite>();
        Assert.Equal(new[] { "20002", "20102" }, icons.Select(s => s.spriteName));
    }

    [Fact]
    public void StarBagFillsUpdatesAndSelects()
    {
        GeneralStarSynthesisViewer screen = SceneManager.Instance.loadScene<GeneralStarSynthesisViewer>(60600);
        PlayerStarBagResponse bag = new PlayerStarBagResponse();
        bag.StarBagList = new List<StarBagResponse> { Star(1, 1, 1, 0), Star(2, 3, 2, 0) };
        // Two stars of levels 1 and 3 come out as items in that level order, and the level 3 item
        // sits higher. A count of 1 hides the number label, and a count of 2 shows "2".
        screen.StarList = bag;
        GeneralStarItem[] items = screen.starPackage.gridStar.GetComponentsInChildren<GeneralStarItem>();
        Assert.Equal(new[] { 1, 3 }, items.Select(i => i.StarDetail.Star_lvl));
        Assert.True(items[1].transform.localPosition.y > items[0].transform.localPosition.y);
        Assert.Equal("2", items[1].labelNum.text);
        Assert.False(items[0].labelNum.gameObject.activeSelf);

        // Single updates match on star id. Star 1 with Nums 3 updates the existing item, star 2
        // with Nums 0 removes it, and star 4 is added. The grid shows ids 1 and 4 after a frame.
        screen.StarBag = Star(1, 1, 3, 0);
        Assert.Equal("3", items[0].labelNum.text);
        screen.StarBag = Star(2, 3, 0, 0);
        screen.StarBag = Star(4, 2, 1, 0);
        Host.Frames(1);
        items = screen.starPackage.gridStar.GetComponentsInChildren<GeneralStarItem>();
        Assert.Equal(new[] { 1, 4 }, items.Select(i => i.StarDetail.Star_id));

        // Selection is single: clicking the second item unchecks the first.
        Host.Click(items[0]);
        Host.Click(items[1]);
        Assert.Equal(new[] { false, true }, items.Select(i => i.checkBox.isChecked));
    }

    [Fact]
    public void StarDropsSendEquipRequests()
    {
        Boot();
        GeneralResponse general = new GeneralResponse();
        general.General_id = 7;
        // General 7 is registered as holding star 2, so the equip and unequip path can clear it.
        general.GeneralStar = Star(2, 2, 1, 7).StarDetail;
        com.think.data.cache.general.GeneralManager.instance.AddGeneral(general);
        GeneralStarUpgradeViewer screen = SceneManager.Instance.loadScene<GeneralStarUpgradeViewer>(60602);
        PlayerStarBagResponse bag = new PlayerStarBagResponse();
        bag.StarBagList = new List<StarBagResponse> { Star(1, 1, 1, 0), Star(2, 2, 1, 7) };
        screen.StarList = bag;
        GeneralStarItem[] items = screen.starPackage.gridStar.GetComponentsInChildren<GeneralStarItem>();
        GeneralStarItem free = items.First(i => i.StarDetail.General_id == 0);
        GeneralStarItem equipped = items.First(i => i.StarDetail.General_id == 7);

        Vector3 start = free.transform.localPosition;
        free.SendMessage("OnPress", true);
        free.SendMessage("OnDrag", new Vector2(30, 40));
        // Dropping the free star on the equipped one sends PLAYER_STAR_BAG Type 1 with star ids 1
        // and 1 for general 7. The dragged item then returns to its start.
        equipped.SendMessage("OnDrop", free.gameObject);
        PlayerStarBagRequest request = (PlayerStarBagRequest)Request(RequestFactory.PLAYER_STAR_BAG).request;
        Assert.Equal((1, 1, 1, 7), (request.Type, request.Star_id, request.Target_star_id, request.General_id));
        Assert.Equal(start, free.transform.localPosition);

        // The reverse drop, equipped onto free, sends Type 2 with ids 2 and 2 for general 7. It
        // also sets that general's GeneralStar to null.
        free.SendMessage("OnDrop", equipped.gameObject);
        Assert.True(Host.FramesUntil(() => server.Requests.Count == 2, 5000));
        request = (PlayerStarBagRequest)server.Requests[1].request;
        Assert.Equal((2, 2, 2, 7), (request.Type, request.Star_id, request.Target_star_id, request.General_id));
        Assert.Null(general.GeneralStar);

        GeneralStarCell cell = screen.GetComponentInChildren<GeneralStarCell>();
        // Dropping onto a star cell moves the dragged item under that cell.
        cell.SendMessage("OnDrop", free.gameObject);
        Assert.Equal(cell.transform, free.transform.parent);
    }

    [Fact]
    public void AutoSynthesisTogglesItsSelection()
    {
        GeneralStarSynthesisViewer screen = SceneManager.Instance.loadScene<GeneralStarSynthesisViewer>(60600);
        GeneralStarAutoSynthesisViewer auto = screen.GetComponentInChildren<GeneralStarAutoSynthesisViewer>();
        // Button index 3 drives selection sprite 2, toggling between "10116" and "10115". The
        // other selection sprites are left untouched.
        Host.Click(Find<UIButtonEventScript>(auto, "OnSynthesisOperation3"));
        Assert.Equal("10116", auto.spriteSynthesisSelection[2].spriteName);
        Host.Click(Find<UIButtonEventScript>(auto, "OnSynthesisOperation3"));
        Assert.Equal("10115", auto.spriteSynthesisSelection[2].spriteName);
        Assert.Null(auto.spriteSynthesisSelection[0].spriteName);
    }

    [Fact]
    public void StrategyScreenShowsCategoriesAndSwitches()
    {
        StrategyViewScript.StrategyType = 0;
        GameCache.playerStrategy = Strategies(1, Strategy(1, 0, "长蛇阵"), Strategy(2, 1, "连环计"));
        PlayerManager.instance.SetProperty(Property.technique, 7);
        PlayerManager.instance.SetProperty(Property.gold, 0);
        PlayerManager.instance.SetProperty(Property.token, 5);
        StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        Assert.Equal("7", screen.labelTechnique.text);
        // Used categories get their names written one character per line, and the two unused slots
        // stay empty. Only the type 0 strategy fills the first slot, so the second slot is hidden.
        Assert.Equal(new[] { "战\n阵\n系", "计\n谋\n系", "", "" }, screen.labelStrategyTypeName.Select(l => l.text));
        Assert.Equal("长蛇阵", screen.stragtes[0].labelName.text);
        Assert.False(screen.stragtes[1].gameObject.activeSelf);

        // OnSelectionStrategy2 switches to the category holding the type 1 strategy. The slot
        // shows it after 30 frames.
        Host.Click(Find<UIButtonEventScript>(screen, "OnSelectionStrategy2"));
        Host.Frames(30);
        Assert.Equal("连环计", screen.stragtes[0].labelName.text);

        // With gold 0, spurt 1 only shows a tip. With token 5, spurt 2 opens the buy screen as
        // BuyType 4.
        Host.Click(Find<UIButtonEventScript>(screen, "OnSpurt1"));
        Assert.Equal("元宝不足，无法兑换", SceneManager.tips.Last());
        Host.Click(Find<UIButtonEventScript>(screen, "OnSpurt2"));
        Assert.Equal(4, SceneManager.Instance.getSceneViewer<TechniqueBuyViewScript>(60051).BuyType);
    }

    [Fact]
    public void StrategyPagesFillTurnAndMarkNew()
    {
        Boot();
        NormalLevelView level = SceneManager.Instance.loadScene<NormalLevelView>(60006);
        StrategyListScript list = level.strategyList;
        // Message 127 with current id 2 fills three pages and places the panel at y 530 with a
        // clip y of -460. It also makes the screen request strategy 2.
        server.Push(127, Strategies(2, Strategy(1, 0, "长蛇阵"), Strategy(2, 0, "鱼鳞阵"), Strategy(3, 1, "连环计")));
        Assert.True(Host.FramesUntil(() => list.gridStragegy.transform.children.Count == 3, 5000));
        Assert.Equal(new[] { "长蛇阵", "鱼鳞阵", "连环计" }, list.gridStragegy.GetComponentsInChildren<StrategyInfoScript>().Select(s => s.labelName.text));
        Assert.Equal(530f, list.panelDrag.transform.localPosition.y);
        Assert.Equal(-460f, list.panelDrag.clipRange.y);
        Assert.Equal(2, ((PlayerStrategyRequest)Request(RequestFactory.PLAYER_STRATEGY).request).Strategy_id);

        StrategyInfoScript page = list.gridStragegy.GetComponentsInChildren<StrategyInfoScript>()[1];
        // Dragging up 50 and releasing turns one page. After 30 frames the panel sits at 530 + 460
        // = 990, and strategy 3 is requested.
        page.SendMessage("OnDrag", new Vector2(0, 50));
        page.SendMessage("OnPress", false);
        Host.Frames(30);
        Assert.Equal(990f, list.panelDrag.transform.localPosition.y);
        Assert.True(Host.FramesUntil(() => server.Requests.Count == 2, 5000));
        Assert.Equal(3, ((PlayerStrategyRequest)server.Requests[1].request).Strategy_id);

        // A single new strategy adds a fourth page. OnReset then lights the strategy notify, and
        // the combat label follows PlayerManager.
        server.Push(126, Strategy(4, 2, "空城计"));
        Assert.True(Host.FramesUntil(() => list.gridStragegy.transform.children.Count == 4, 5000));
        list.OnReset();
        Assert.True(list.notifStragegyLight.highLight.activeSelf);
        PlayerManager.instance.SetProperty(Property.fight_capacity, 3456);
        Assert.Equal("3456", list.labelFightCapacity.text);

        // SendStrategyList sends a PLAYER_STRATEGY request of Type 0.
        list.SendStrategyList();
        Assert.True(Host.FramesUntil(() => server.Requests.Count == 3, 5000));
        Assert.Equal(0, ((PlayerStrategyRequest)server.Requests[2].request).Type);
    }

    [Fact]
    public void StrategyDetailShowsLevelCostAndAttributes()
    {
        StrategyDetailScript screen = SceneManager.Instance.loadScene<StrategyDetailScript>(60054);
        PlayerStrategyResponse ps = Strategy(3, 0, "长蛇阵");
        ps.Consume = 100;
        ps.UpgradeAttributeMap = new Dictionary<int, int> { { 1, 5 }, { 2, -2 } };
        ps.UpgradeSubjoinAttributeMap = new Dictionary<int, int> { { 3, 4 }, { 6, 1 } };
        // Upgrade attributes get a sign and name on their own lines, including a trailing newline.
        // The extra attributes 3 and 6 are joined by a comma after the fixed prefix, with "+4" and
        // "+1".
        screen.Response = ps;
        Assert.Equal("长蛇阵", screen.labelName.text);
        Assert.Equal("3级", screen.labelLv.text);
        Assert.Equal("升级需要消耗知识：100", screen.labelXiaoHao.text);
        Assert.Equal("+5武力\n-2智力\n", screen.labelAttribute.text);
        Assert.Equal("克制达成，统帅+4,兵力+1", screen.labelInfo.text);
    }

    [Fact]
    public void StrategyHelpListsTopicsAndShowsOne()
    {
        StrategyViewScript strategy = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        // OnHelp0 opens the help scene 60053, whose topics list has two entries.
        Host.Click(Find<UIButtonEventScript>(strategy, "OnHelp0"));
        StrategyHelpViewScript screen = SceneManager.Instance.getSceneViewer<StrategyHelpViewScript>(60053);
        Host.Frames(1);
        Assert.True(StrategyHelpViewScript.Exists);
        StrategyItem[] topics = screen.mGrid.GetComponentsInChildren<StrategyItem>();
        Assert.Equal(new[] { "军策", "知识" }, topics.Select(t => t.labelTitle.text));

        // Choosing a topic shows its text and hides the list. The list button brings the list back
        // and hides the content again.
        Host.Click(topics[1]);
        Assert.Equal("升级军策需要消耗知识。", screen.mLblContent.text);
        Assert.False(screen.mStrategyList.activeSelf);
        Host.Click(screen.mBtnList.transform);
        Assert.True(screen.mStrategyList.activeSelf);
        Assert.False(screen.mStrategyContent.activeSelf);
    }

    [Fact]
    public void TechniqueBuyShowsTheTradeAndBuys()
    {
        Boot();
        GameCache.playerStrategy = Strategies(0);
        PlayerManager.instance.SetProperty(Property.gold, 40);
        TechniqueBuyViewScript screen = SceneManager.Instance.loadScene<TechniqueBuyViewScript>(60051);
        // Gold 40 × slider 0.5 gives 20 spent, which buys 20 × Gold_ratio 3 = 60.
        screen.BuyType = 3;
        screen.slider.sliderValue = 0.5f;
        Assert.Equal("花费[e2e2e2]20[-]军令，购买[71c800]60[-]知识", screen.labelInfo.text);
        // OnBuy0 sends Type 3 with Strategy_id 0 and Num 20, and then closes 60051.
        Host.Click(Find<UIButtonEventScript>(screen, "OnBuy0"));
        PlayerStrategyRequest request = (PlayerStrategyRequest)Request(RequestFactory.PLAYER_STRATEGY).request;
        Assert.Equal((3, 0, 20), (request.Type, request.Strategy_id, request.Num));
        Assert.Null(SceneManager.Instance.getSceneViewer(60051));
    }

    [Fact]
    public void SkillEffectLandsOnItsSlotAtTheQueuesSpeed()
    {
        Transform[] enemies, mine;
        SkillEffectCreator creator = Fight(2f, out enemies, out mine);
        FightSoliderScript attacker = Host.Add<FightSoliderScript>(creator.gameObject, "Attacker");
        FightSoliderScript target = Host.Add<FightSoliderScript>(creator.gameObject, "Target");
        target.isEnemy = true;
        FightActionResponse action = new FightActionResponse();
        action.SkillID = 301;

        // At queue speed 2, skill 301 on an enemy target lands on enemy slot 4 under that slot's
        // parent. It sets attack time 0.6 and hit time 0.8, and the effect is destroyed within 20
        // frames.
        GameObject effect = creator.CreateSK(action, attacker, target, new[] { target }, enemies, mine);
        Assert.Equal(enemies[4].parent, effect.transform.parent);
        Assert.Equal(enemies[4].localPosition, effect.transform.localPosition);
        Assert.Equal(0.6f, attacker.attackTime, 3);
        Assert.Equal(0.8f, target.hitTime, 3);
        Assert.Equal(4f, effect.GetComponentInChildren<ParticleSystem>().startLifetime);
        Host.Frames(20);
        Assert.False(effect);

        // The effect is parented to the soldier, and its name begins with "XiQiEnemy" for an enemy
        // target.
        GameObject xiqi = creator.createXiQiS(target);
        Assert.Equal(target.transform, xiqi.transform.parent);
        Assert.StartsWith("XiQiEnemy", xiqi.name);
    }
}
