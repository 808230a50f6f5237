using com.think.data.skill;
using UnityEngine;

/// <summary>
/// The prefabs of the screens under test, built as the Unity editor holds them.
/// </summary>
static class Screens
{
    /// <summary>
    /// The navigation frame inside a screen: title, three tabs, back/help/revert, combat power.
    /// </summary>
    public static FrameWorkViewScript Frame(GameObject screen)
    {
        FrameWorkViewScript frame = Host.Add<FrameWorkViewScript>(screen, "Frame");
        GameObject go = frame.gameObject;
        frame.labelTitle = Host.Add<UILabel>(Host.Go("TitleBox", go), "Title");
        frame.btnBack = Host.Button(go, go, "OnBack", 0);
        frame.btnBack.gameObject.AddComponent<FunctionNotify>();
        frame.btnHelp = Host.Button(go, go, "OnHelp", 0);
        Host.Button(go, go, "OnRevert", 0);
        frame.labelFight_CapaCity = Host.Add<UILabel>(go, "FightCapacity");
        frame.spriteRevert = Host.Add<UISprite>(go, "Revert");
        GameObject tabs = Host.Go("Tabs", go);
        frame.navipanes = Host.Many<NavipaneItem>(tabs, "Tab", 3);
        foreach (NavipaneItem tab in frame.navipanes)
        {
            tab.labelName = Host.Add<UILabel>(tab.gameObject, "Name");
            tab.spriteBackground = Host.Add<UISprite>(tab.gameObject, "Background");
            tab.radioButtonRoot = tabs.transform;
            tab.gameObject.AddComponent<FunctionNotify>().highLight = Host.Go("New", tab.gameObject);
            tab.gameObject.AddComponent<BoxCollider>();
        }
        return frame;
    }

    public static StrategyInfoScript Strategy(GameObject parent, string name)
    {
        StrategyInfoScript si = Host.Add<StrategyInfoScript>(parent, name);
        StrategyLabels(si, si.gameObject);
        return si;
    }

    static void StrategyLabels(StrategyInfoScript si, GameObject go)
    {
        si.labelName = Host.Add<UILabel>(go, "Name");
        si.labelLevel = Host.Add<UILabel>(go, "Level");
    }

    /// <summary>
    /// A fight: the effect creator on its queue, and six slots on each side, slot i at x = i.
    /// </summary>
    public static SkillEffectCreator Fight(float speedRate, out Transform[] enemies, out Transform[] mine)
    {
        GameObject fight = new GameObject("Fight");
        SkillEffectCreator creator = fight.AddComponent<SkillEffectCreator>();
        creator.FightQueue = fight.AddComponent<FightQueueScript>();
        creator.FightQueue.speedRate = speedRate;
        enemies = Host.Many<Transform>(Host.Go("Enemies", fight), "Slot", 6);
        mine = Host.Many<Transform>(Host.Go("Mine", fight), "Slot", 6);
        for (int i = 0; i < 6; i++)
        {
            enemies[i].localPosition = new Vector3(i, 0, 0);
            mine[i].localPosition = new Vector3(i, 1, 0);
        }
        return creator;
    }

    public static void Register()
    {
        Ranking.Register();
        Host.Prefab<LoginViewScript>("Prefabs/Scenes/Login", (screen, root) => { });
        Host.Prefab<PlayerViewer>("Prefabs/Scenes/Player", (screen, root) => { });
        Host.Prefab<StrategyViewScript>("Prefabs/Scenes/Strategy", (screen, root) =>
        {
            Frame(root);
            screen.labelTechnique = Host.Add<UILabel>(root, "Technique");
            screen.tStrategys = Host.Many<TweenPosition>(root, "Type", 4);
            screen.tStrategy = Host.Add<TweenPosition>(root, "Content");
            foreach (TweenPosition tween in screen.tStrategys)
            {
                tween.callWhenFinished = "OnUpdateStrategy";
            }
            screen.tStrategy.callWhenFinished = "OnUpdateStrategy";
            screen.stragtes = new StrategyInfoScript[] { Strategy(root, "Slot0"), Strategy(root, "Slot1") };
            screen.labelStrategyTypeName = Host.Many<UILabel>(root, "TypeName", 4);
            for (int i = 1; i <= 4; i++)
            {
                Host.Button(root, root, "OnSelectionStrategy", i);
            }
            Host.Button(root, root, "OnSpurt", 1);
            Host.Button(root, root, "OnSpurt", 2);
        });
        StrategyInfoScript page = Host.Prefab<StrategyInfoScript>("Prefabs/StrategyPage", StrategyLabels);
        Host.Prefab<NormalLevelView>("Prefabs/Scenes/NormalLevel", (screen, root) =>
        {
            Frame(root);
            StrategyListScript list = screen.strategyList = Host.Add<StrategyListScript>(root, "Strategies");
            list.panelDrag = Host.Add<UIPanel>(list.gameObject, "Panel");
            list.gridStragegy = Host.Add<UIGrid>(list.panelDrag.gameObject, "Grid");
            list.pStragegy = page.gameObject;
            list.labelFightCapacity = Host.Add<UILabel>(list.gameObject, "FightCapacity");
            list.notifStragegyLight = Host.Add<FunctionNotify>(list.gameObject, "Notify");
            list.notifStragegyLight.highLight = Host.Go("New", list.notifStragegyLight.gameObject);
        });
        Host.Prefab<TechniqueBuyViewScript>("Prefabs/Scenes/TechniqueBuy", (screen, root) =>
        {
            screen.labelTitle = Host.Add<UILabel>(root, "Title");
            screen.labelInfo = Host.Add<UILabel>(root, "Info");
            screen.slider = Host.Add<UISlider>(root, "Slider");
            screen.slider.eventReceiver = root;
            screen.slider.functionName = "OnSliderChangeBuy";
            Host.Button(root, root, "OnBuy", 0);
            Host.Button(root, root, "OnMax", 0);
        });
        StrategyItem topic = Host.Prefab<StrategyItem>("Prefabs/StrategyTopic", (item, root) =>
        {
            item.labelTitle = Host.Add<UILabel>(root, "Title");
        });
        Host.Prefab<StrategyHelpViewScript>("Prefabs/Scenes/StrategyHelp", (screen, root) =>
        {
            screen.mStrategyList = Host.Go("List", root);
            screen.mDragPanel2 = Host.Add<UIDraggablePanel>(screen.mStrategyList, "Panel");
            screen.mGrid = Host.Add<UIGrid>(screen.mDragPanel2.gameObject, "Grid");
            screen.mStrategyContent = Host.Go("Content", root);
            screen.mDragPanel = Host.Add<UIDraggablePanel>(screen.mStrategyContent, "Panel");
            screen.mLblContent = Host.Add<UILabel>(screen.mDragPanel.gameObject, "Text");
            screen.mBtnList = Host.Go("ListButton", screen.mStrategyContent);
            screen.mPreStrategyItem = topic.gameObject;
        });
        Host.Prefab<StrategyDetailScript>("Prefabs/Scenes/StrategyDetail", (screen, root) =>
        {
            screen.labelName = Host.Add<UILabel>(root, "Name");
            screen.labelLv = Host.Add<UILabel>(root, "Level");
            screen.labelAttribute = Host.Add<UILabel>(root, "Attribute");
            screen.labelInfo = Host.Add<UILabel>(root, "Info");
            screen.labelXiaoHao = Host.Add<UILabel>(root, "Cost");
            screen.labelLvInfo = Host.Add<UILabel>(root, "LevelInfo");
        });
        Host.Prefab<GeneralStarCharmBuyViewer>("Prefabs/Scenes/GeneralStarCharmBuy", (screen, root) =>
        {
            screen.labelCharmPrice = new UILabel[2];
            screen.labelBuyNum = new UILabel[2];
            for (int i = 0; i < 2; i++)
            {
                GameObject option = Host.Go("Option" + i, root);
                option.SetActive(false);
                screen.labelCharmPrice[i] = Host.Add<UILabel>(option, "Price");
                screen.labelBuyNum[i] = Host.Add<UILabel>(option, "Num");
                Host.Button(option, root, "OnShop", i + 1);
            }
            screen.labelViewCharmTip = Host.Add<UILabel>(root, "Tip");
            screen.labelCharmName = Host.Add<UILabel>(root, "Name");
            screen.labelGetWar = Host.Many<UILabel>(root, "GetWay", 2);
            screen.spriteCharmIcon = Host.Add<UISprite>(root, "Icon");
        });
        Host.Prefab<GeneralStarDetailViewer>("Prefabs/Scenes/GeneralStarDetail", (screen, root) =>
        {
            screen.labelName = Host.Add<UILabel>(root, "Name");
            screen.labelLv = Host.Add<UILabel>(root, "Level");
            screen.labelAttribute = Host.Add<UILabel>(root, "Attribute");
            screen.spriteIcon = Host.Add<UISprite>(Host.Go("IconBox", root), "Icon");
        });
        Host.Prefab<GeneralStarItem>("Prefabs/GeneralStarItem", (item, root) =>
        {
            item.labelName = Host.Add<UILabel>(root, "Name");
            item.labelNum = Host.Add<UILabel>(root, "Num");
            item.spriteIcon = Host.Add<UISprite>(root, "Icon");
            item.spriteIcon2 = Host.Add<UISprite>(root, "Icon2");
            item.spriteBackground = Host.Add<UISprite>(root, "Background");
            item.spriteBackground2 = Host.Add<UISprite>(root, "Background2");
            UICheckbox checkBox = root.AddComponent<UICheckbox>();
            checkBox.eventReceiver = root;
            checkBox.functionName = "OnSelection";
        });
        Host.Prefab<GeneralStarSynthesisViewer>("Prefabs/Scenes/GeneralStarSynthesis", (screen, root) =>
        {
            screen.starPackage = Host.Add<GeneralStarPackage>(root, "Bag");
            screen.starPackage.gridStar = Host.Add<UIGrid>(screen.starPackage.gameObject, "Grid");
            screen.synthesisResultInfo = Host.Add<GeneralStarSynthesisInfo>(root, "Result");
            screen.synthesisResultInfo.labelInfo = Host.Add<UILabel>(screen.synthesisResultInfo.gameObject, "Text");
            GeneralStarAutoSynthesisViewer auto = Host.Add<GeneralStarAutoSynthesisViewer>(root, "Auto");
            auto.spriteSynthesisSelection = Host.Many<UISprite>(auto.gameObject, "Selection", 5);
            for (int i = 1; i <= 5; i++)
            {
                Host.Button(auto.gameObject, auto.gameObject, "OnSynthesisOperation", i);
            }
        });
        Host.Prefab<GeneralStarUpgradeViewer>("Prefabs/Scenes/GeneralStarUpgrade", (screen, root) =>
        {
            screen.starPackage = Host.Add<GeneralStarPackage>(root, "Bag");
            screen.starPackage.gridStar = Host.Add<UIGrid>(screen.starPackage.gameObject, "Grid");
            Host.Add<GeneralStarCell>(root, "Cell").MParnt = screen;
        });
        Host.Prefab<StandingWorldScript>("Prefabs/Scenes/StandingWorld", (screen, root) =>
        {
            screen.labelRank = Host.Add<UILabel>(root, "Rank");
            screen.mlabelRank3 = Host.Add<UILabel>(root, "Column");
            screen.mPanel = Host.Add<UIDraggablePanel>(root, "Panel");
            screen.gridRankListDetail = Host.Add<UIGrid>(screen.mPanel.gameObject, "Rows");
        });
        Host.Prefab<SkillNumItem>("Prefabs/RankSkillItem", (item, root) =>
        {
            item.labelRanks = Host.Many<UILabel>(root, "Label", 4);
            item.spriteBackground = Host.Add<UISprite>(root, "Background");
        });
        foreach (string effect in new string[] { "XiQi", "XiQiEnemy", "Skill301", "Skill302", "Skill303", "Skill304" })
        {
            Host.Prefab<SM_destroyThisTimedC>("Prefabs/Effects/" + effect, (timer, root) =>
            {
                timer.skillTime = 0.3f;
                timer.destroyTime = 0.4f;
                Host.Add<ParticleEmitter>(root, "Emitter").maxEnergy = 1f;
                Host.Add<ParticleSystem>(root, "Particles").startLifetime = 2f;
                Host.Add<TweenPosition>(root, "Tween").duration = 0.5f;
            });
        }
    }
}
