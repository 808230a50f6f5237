using System.Collections.Generic;
using UnityEngine;
using com.think.data.switchScene;
using com.think.data.cache.lockscene;

/// <summary>
/// Opens screens from their prefabs under the UI root, keeps the open ones by scene id and the
/// order they were opened in.
/// </summary>
public class SceneManager
{
    public static readonly SceneManager Instance = new SceneManager();

    /// <summary>
    /// The latest tips, newest last.
    /// </summary>
    public static List<string> tips = new List<string>();

    public VersionController versionController = new VersionController();

    public Transform uiRoot;

    public int defaultSceneId;

    Dictionary<int, SceneViewer> scenes = new Dictionary<int, SceneViewer>();

    List<int> sceneIds = new List<int>();

    public static void AddTips(string text)
    {
        tips.Add(text);
        Debug.Log("tip: " + text);
    }

    public SceneViewer loadScene(int id)
    {
        return loadScene<SceneViewer>(id);
    }

    /// <summary>
    /// Returns the open screen of this id, or instantiates the one its config names.
    /// </summary>
    public T loadScene<T>(int id) where T : SceneViewer
    {
        SceneViewer viewer = getSceneViewer(id);
        if (viewer == null)
        {
            SceneItem item = SceneSwitchManager.instance.GetSceneItem(id);
            Object prefab = item == null ? null : Resources.Load(item.Path);
            if (prefab == null)
            {
                Debug.LogError("no scene " + id);
                return null;
            }
            GameObject go = Utils.getInst(uiRoot == null ? null : uiRoot.gameObject, prefab);
            go.name = go.name + " - " + id;
            viewer = go.GetComponent<SceneViewer>();
            viewer.sceneId = id;
            scenes[id] = viewer;
        }
        sceneIds.Remove(id);
        sceneIds.Add(id);
        return viewer as T;
    }

    public SceneViewer getSceneViewer(int id)
    {
        return getSceneViewer<SceneViewer>(id);
    }

    public T getSceneViewer<T>(int id) where T : SceneViewer
    {
        SceneViewer viewer;
        if (scenes.TryGetValue(id, out viewer) && viewer)
        {
            return viewer as T;
        }
        scenes.Remove(id);
        return null;
    }

    public void RemoveScene(int id)
    {
        SceneViewer viewer = getSceneViewer(id);
        if (viewer != null)
        {
            scenes.Remove(id);
            Object.Destroy(viewer.gameObject);
        }
    }

    /// <summary>
    /// Locks the scene until a response arrives; with unlockNow it is released at once.
    /// </summary>
    public void AddLockScene(int sceneId, byte style, bool unlockNow = false)
    {
        LockSceneItem lsi = new LockSceneItem();
        lsi.SceneId = sceneId;
        lsi.Style = style;
        AddLockScene(lsi);
        if (unlockNow)
        {
            UnLockNetData();
        }
    }

    public void AddLockScene(LockSceneItem lsi)
    {
        LockSceneManager.instance.Lock(lsi);
    }

    /// <summary>
    /// Releases the scenes that waited for net data and opens them.
    /// </summary>
    public void UnLockNetData()
    {
        foreach (LockSceneItem lsi in LockSceneManager.instance.Unlock((byte)LockSceneType.NetData))
        {
            loadScene(lsi.SceneId);
        }
    }

    /// <summary>
    /// The fight in GameCache.fightResp is played by the fight scene, an engine scene that this
    /// project does not hold, so nothing more happens here.
    /// </summary>
    public void processFightResponse()
    {
    }

    /// <summary>
    /// Drops the id from the history of opened screens.
    /// </summary>
    public void RemoveSceneId(int id)
    {
        sceneIds.Remove(id);
    }
}
