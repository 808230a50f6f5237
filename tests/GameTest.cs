using System;
using com.think.data.skill;
using com.think.io;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts on an empty engine. Server tests start the game as its boot script does,
/// against stubs/GameServer on the settings' port.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected GameServer.GameServer server;

    protected GameTest()
    {
        Engine.Reset();
        SceneManager.tips.Clear();
    }

    protected void Boot()
    {
        server = new GameServer.GameServer(GameInfo.instance.Port);
        GameObject boot = new GameObject("Start");
        boot.SetActive(false);
        boot.AddComponent<GameStartScript>().uiRoot = new GameObject("UI Root").transform;
        boot.SetActive(true);
        Assert.True(Host.FramesUntil(() => server.Connections > 0, 5000));
    }

    protected RequestWrapper Request(int type)
    {
        RequestWrapper rw = server.WaitForRequest(type, 5000);
        Assert.NotNull(rw);
        return rw;
    }

    /// <summary>
    /// A fight, an engine scene: the effect creator on its queue, and six slots on each side, slot i at x = i.
    /// </summary>
    protected static SkillEffectCreator Fight(float speedRate, out Transform[] enemies, out Transform[] mine)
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

    public void Dispose()
    {
        SocketClient.instance.Disconnect();
        while (QueueCache.instance.dequeue() != null)
        {
        }
        if (server != null)
        {
            server.Dispose();
        }
        Engine.Reset();
    }
}
