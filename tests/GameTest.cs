using System;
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
