/*
 * Boots the game against the stub server, has it answer or push messages, and checks that each
 * message changes the screen or cache it is meant for. Tests queue replies with server.Answer
 * before the client asks, or send unrequested messages with server.Push. They then poll frames
 * with Host.FramesUntil, for up to 5000, until the target screen or PlayerManager shows the data.
 * What the client sent is read back from server.Requests, in the order it arrived.
 */
using System.Collections.Generic;
using System.Linq;
using com.think.data.cache.player;
using com.think.io;
using com.think.manager.dialog;
using com.think.messages;
using UnityEngine;
using Xunit;

/// <summary>
/// Answers cross the loopback socket from stubs/GameServer and reach their screen or cache through
/// ResponseParser.
/// </summary>
public class ResponseTests : GameTest
{
    /// <summary>
    /// GameTest's constructor has already reset the engine, so each test here boots onto an empty
    /// engine and starts with a live connection, which Dispose closes again.
    /// </summary>
    public ResponseTests()
    {
        Boot();
    }

    /// <summary>
    /// Builds one ranking row. Top_name is "9" followed by topId, so topId 1 shows as "91" in the
    /// second column. Contrast is the rank change that the fourth column renders.
    /// </summary>
    static TopPlayerResponse Player(int topId, int userId, int contrast)
    {
        TopPlayerResponse player = new TopPlayerResponse();
        player.Top_id = topId;
        player.Top_name = "9" + topId;
        player.User_name = "主公" + topId;
        player.User_id = userId;
        player.Contrast = contrast;
        return player;
    }

    /// <summary>
    /// Type_name gets "排行" appended, which is what the type list shows ("等级" becomes "等级排行").
    /// Type_value keeps the bare name, which labelRank shows once the type is clicked. Top is set
    /// only when players are passed, so a type-list entry leaves it at its default.
    /// </summary>
    static TopTypeResponse RankType(int type, string name, params TopPlayerResponse[] players)
    {
        TopTypeResponse rank = new TopTypeResponse();
        rank.Type = type;
        rank.Type_name = name + "排行";
        rank.Type_value = name;
        if (players.Length > 0)
        {
            rank.Top = players.ToList();
        }
        return rank;
    }

    [Fact]
    public void RankingShowsTypesThenTheClickedTypesPlayers()
    {
        PlayerManager.instance.SetProperty(Property.user_id, 11);
        TopResponse top = new TopResponse();
        top.Top = new List<TopTypeResponse> { RankType(1, "等级"), RankType(2, "战力") };
        // Two TOP replies are queued in order. The screen's first request (Type 0) gets the list
        // of two types, and the request sent on the click gets the players of type 2. The two
        // requests are checked as Type 0 and then Type 2.
        server.Answer(RequestFactory.TOP, 184, top);
        server.Answer(RequestFactory.TOP, 183, RankType(2, "战力", Player(1, 11, 2), Player(2, 12, -1), Player(4, 14, -1000)));
        StandingViewScript screen = SceneManager.Instance.loadScene<StandingViewScript>(60203);
        Assert.True(Host.FramesUntil(() => screen.gridRank.transform.children.Count == 2, 5000));
        StandingItem[] types = screen.gridRank.GetComponentsInChildren<StandingItem>();
        Assert.Equal(new[] { "等级排行", "战力排行" }, types.Select(t => t.labelRankName.text));

        // Clicking the second type item sends the second TOP request. The detail grid fills only
        // when its answer arrives, hence the wait for three rows.
        Host.Click(types[1]);
        Assert.True(Host.FramesUntil(() => screen.gridRankListDetail.transform.children.Count == 3, 5000));
        Assert.Equal(new[] { 0, 2 }, server.Requests.Select(r => ((TopRequest)r.request).Type));
        Assert.Equal("战力", screen.labelRank.text);
        StandingRankDetailItem[] rows = screen.gridRankListDetail.GetComponentsInChildren<StandingRankDetailItem>();
        // Columns are rank, Top_name, User_name and change. Contrast 2 renders as "↑2", -1 as "↓1"
        // in red, and -1000 as "新". Row 0 (Top_id 1) gets the tinted background and row 2 (Top_id
        // 4) stays white.
        Assert.Equal(new[] { "1", "91", "主公1", "↑2" }, rows[0].labelRanks.Select(l => l.text));
        Assert.Equal("↓1", rows[1].labelRanks[3].text);
        Assert.Equal(Color_.GetColor(255, 0, 0), rows[1].labelRanks[3].color);
        Assert.Equal("新", rows[2].labelRanks[3].text);
        Assert.Equal(Color_.GetColor(255, 127, 107), rows[0].spriteBackground.color);
        Assert.Equal(Color.white, rows[2].spriteBackground.color);

        // Row 0 belongs to user 11, the id set on PlayerManager above, and opens no viewer. Row 1
        // opens viewer 60085 carrying that row's User_id, 12.
        Host.Click(rows[0]);
        Assert.Null(SceneManager.Instance.getSceneViewer(60085));
        Host.Click(rows[1]);
        Assert.Equal(12, SceneManager.Instance.getSceneViewer<PlayerViewer>(60085).UserID);
    }

    [Fact]
    public void KillRankingShowsEachRowsKillsAndCountry()
    {
        KillNumRankResponse row = new KillNumRankResponse();
        row.Rank = 1;
        row.KillNum = 320;
        row.UserName = "黄忠";
        row.Clan = 2;
        KillNumRankListResponse list = new KillNumRankListResponse();
        list.KillNumList = new List<KillNumRankResponse> { row };
        // Nothing opens scene 60242 beforehand: message 234 alone brings it up. Clan 2 renders as
        // "蜀" in the last column.
        server.Push(234, list);
        Assert.True(Host.FramesUntil(() => SceneManager.Instance.getSceneViewer(60242) != null, 5000));
        SkillNumItem[] rows = SceneManager.Instance.getSceneViewer<StandingWorldScript>(60242).GetComponentsInChildren<SkillNumItem>();
        Assert.Equal(new[] { "1", "320", "黄忠", "蜀" }, rows.Single().labelRanks.Select(l => l.text));
    }

    [Fact]
    public void LoginReconnectsToTheNamedServerAndEntersTheGame()
    {
        SceneManager.Instance.loadScene(50101);
        // A second stub server plays the game server, and its Port is read back for the redirect.
        // Message 2 names its host and port, and message 5 supplies the session. The client must
        // then connect there and send EnterGameRequest with session "s-42", client type 1 and
        // version "1.0".
        using (GameServer.GameServer game = new GameServer.GameServer(0))
        {
            ServerResponse sr = new ServerResponse();
            sr.Remote_host = GameInfo.instance.Host;
            sr.Remote_port = game.Port;
            server.Push(2, sr);
            LoginResponse lr = new LoginResponse();
            lr.SessionId = "s-42";
            lr.ServerId = 3;
            server.Push(5, lr);
            Assert.True(Host.FramesUntil(() => game.Requests.Count > 0, 5000));
            RequestWrapper rw = game.Requests[0];
            Assert.Equal("s-42", rw.sessionId);
            Assert.Equal((1, "1.0"), (((EnterGameRequest)rw.request).Client_type, ((EnterGameRequest)rw.request).Version));

            // The strategy screen is loaded before message 6 so that its frame exists. The frame's
            // combat-power label and PlayerManager both pick up the player's values.
            StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
            EnterGameResponse egr = new EnterGameResponse();
            egr.Player = new PlayerResponse();
            egr.Player.User_id = 77;
            egr.Player.Fighting_capacity = 5300;
            egr.Player.Gold = 60;
            game.Push(6, egr);
            FrameWorkViewScript frame = screen.GetComponentInChildren<FrameWorkViewScript>();
            Assert.True(Host.FramesUntil(() => frame.labelFight_CapaCity.text == "5300", 5000));
            Assert.Equal(77, PlayerManager.instance.GetProperty(Property.user_id));
            Assert.Equal(60, PlayerManager.instance.GetProperty(Property.gold));
        }
    }

    [Fact]
    public void StrategyResponsesReachTheStrategyScreen()
    {
        StrategyViewScript.StrategyType = 0;
        GameCache.playerStrategy = null;
        StrategyViewScript screen = SceneManager.Instance.loadScene<StrategyViewScript>(60049);
        Host.Frames(1);
        // With no cached strategies, loading the screen sends a PLAYER_STRATEGY request of Type 0
        // within one frame.
        Assert.Equal(0, ((PlayerStrategyRequest)Request(RequestFactory.PLAYER_STRATEGY).request).Type);
        server.Push(127, ScreenTests.Strategies(1, ScreenTests.Strategy(1, 0, "长蛇阵")));
        Assert.True(Host.FramesUntil(() => screen.stragtes[0].labelName.text == "长蛇阵", 5000));
        // Message 126 carries one strategy with the same id 1 as the listed one. It replaces the
        // entry in place instead of adding one, so the cache still holds a single strategy.
        server.Push(126, ScreenTests.Strategy(1, 0, "长蛇阵二"));
        Assert.True(Host.FramesUntil(() => screen.stragtes[0].labelName.text == "长蛇阵二", 5000));
        Assert.Single(GameCache.playerStrategy.ListStrategy);
    }

    [Fact]
    public void StarResponsesReachTheOpenStarScreen()
    {
        GeneralStarSynthesisViewer synthesis = SceneManager.Instance.loadScene<GeneralStarSynthesisViewer>(60600);
        PlayerStarBagResponse bag = new PlayerStarBagResponse();
        bag.StarBagList = new List<StarBagResponse> { ScreenTests.Star(1, 1, 1, 0) };
        server.Push(195, bag);
        // The bag message fills the grid with star 1, and message 197 adds star 2 to it.
        server.Push(197, ScreenTests.Star(2, 2, 1, 0));
        UIGrid grid = synthesis.starPackage.gridStar;
        Assert.True(Host.FramesUntil(() => grid.transform.children.Count == 2, 5000));

        WarningResponse warning = new WarningResponse();
        warning.Type = 8;
        warning.WarningContent = "合成成功";
        // A type 8 warning and a hint list addressed to 60600 both end up in the synthesis result
        // label, joined by a newline.
        server.Push(27, warning);
        UIHintListResponse hints = new UIHintListResponse();
        hints.UiID = 60600;
        hints.UiHintList = new List<UIHintResponse> { new UIHintResponse() };
        hints.UiHintList[0].WarningContent = "获得破军";
        server.Push(111, hints);
        UILabel result = synthesis.synthesisResultInfo.labelInfo;
        Assert.True(Host.FramesUntil(() => result.text == "合成成功\n获得破军", 5000));

        SceneManager.Instance.RemoveScene(60600);
        GeneralStarUpgradeViewer upgrade = SceneManager.Instance.loadScene<GeneralStarUpgradeViewer>(60602);
        // Once 60600 is removed, the same bag message reaches the upgrade screen instead, which
        // shows the bag's single star.
        server.Push(195, bag);
        Assert.True(Host.FramesUntil(() => upgrade.starPackage.gridStar.transform.children.Count == 1, 5000));
    }

    [Fact]
    public void BossFightOpensFromItsPrefabWhenItsDataArrives()
    {
        // Message 79 comes first and message 80 with the boss data follows. Scene 50112 opens on
        // its own, and its Hp and its stored response both carry 900.
        server.Push(79, new BossFightMenuResponse());
        BossFightResponse fight = new BossFightResponse();
        fight.Boss_hp = 900;
        server.Push(80, fight);
        Assert.True(Host.FramesUntil(() => SceneManager.Instance.getSceneViewer(50112) != null, 5000));
        BossFightViewScript screen = SceneManager.Instance.getSceneViewer<BossFightViewScript>(50112);
        Assert.True(Host.FramesUntil(() => screen.bossViewInfo.Hp == 900, 5000));
        Assert.Equal(900, screen.bossFightInfo.Response.Boss_hp);
    }

    [Fact]
    public void OtherWarningsGoToTheDialogAndHintsToTheirScreen()
    {
        StandingViewScript screen = SceneManager.Instance.loadScene<StandingViewScript>(60203);
        // Message 9999 is pushed before the others, and the later messages must still be handled.
        // A type 3 warning goes to DialogManager, unlike the type 8 one in the star test, and the
        // hint list reaches the standing screen's ResponseHint.
        server.Push(9999, new WarningResponse());
        WarningResponse warning = new WarningResponse();
        warning.Type = 3;
        warning.WarningContent = "元宝不足";
        server.Push(27, warning);
        UIHintListResponse hints = new UIHintListResponse();
        hints.UiID = 60203;
        server.Push(111, hints);
        Assert.True(Host.FramesUntil(() => screen.ResponseHint != null, 5000));
        Assert.Equal("元宝不足", DialogManager.instance.Warning.WarningContent);
    }
}
