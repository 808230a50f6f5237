using UnityEngine;

/// <summary>
/// A part of a screen. Its SceneViewer hands it the scene id and itself at Start.
/// </summary>
public class ComponentViewer : MonoBehaviour
{
    public int sceneId;

    public SceneViewer ParentViewer { get; set; }

    public int SceneId
    {
        set
        {
            sceneId = value;
            InitSceneId();
        }
    }

    protected virtual void InitSceneId() { }
}
