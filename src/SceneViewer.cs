using System.Collections.Generic;
using UnityEngine;
using com.think.data.switchScene;
using com.think.messages;

/// <summary>
/// Base of every screen. SceneManager sets sceneId when it opens the screen; at Start the id and
/// the screen itself are handed to every ComponentViewer under it.
/// </summary>
public class SceneViewer : MonoBehaviour
{
    public int sceneId;

    List<TipScript.TipMessage> tips = new List<TipScript.TipMessage>();

    /// <summary>
    /// The tips the server gave this screen, oldest first; a null tip is a hint without content.
    /// </summary>
    public List<TipScript.TipMessage> Tips
    {
        get { return tips; }
    }

    /// <summary>
    /// The hints the server gave this screen.
    /// </summary>
    public virtual UIHintListResponse ResponseHint { get; set; }

    void Awake()
    {
        _OnAwake();
    }

    void Start()
    {
        foreach (ComponentViewer cv in GetComponentsInChildren<ComponentViewer>(true))
        {
            cv.ParentViewer = this;
            cv.SceneId = sceneId;
        }
        _OnStart();
    }

    void OnDisable()
    {
        _OnDisable();
    }

    void OnDestroy()
    {
        _OnDestroy();
    }

    protected virtual void _OnAwake() { }

    protected virtual void _OnStart() { }

    protected virtual void _OnDisable() { }

    protected virtual void _OnDestroy() { }

    public virtual void appendTip(TipScript.TipMessage tip)
    {
        tips.Add(tip);
    }

    /// <summary>
    /// Closes this screen.
    /// </summary>
    public virtual void OnBack()
    {
        SceneManager.Instance.RemoveSceneId(sceneId);
        SceneManager.Instance.RemoveScene(sceneId);
    }

    /// <summary>
    /// Closes this screen and returns to the default scene.
    /// </summary>
    public virtual void OnRevert()
    {
        OnBack();
        SceneManager.Instance.loadScene(SceneManager.Instance.defaultSceneId);
    }

    /// <summary>
    /// Opens the help screen that the scene's config names.
    /// </summary>
    public virtual void OnHelp()
    {
        SceneItem item = SceneSwitchManager.instance.GetSceneItem(sceneId);
        if (item != null && item.Help != 0)
        {
            SceneManager.Instance.loadScene(item.Help);
        }
    }
}
