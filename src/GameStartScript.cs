using UnityEngine;

/// <summary>
/// The game's start, held by the first scene: routes the responses, gives SceneManager its UI root
/// and connects to the server that the settings name.
/// </summary>
public class GameStartScript : MonoBehaviour
{
    public Transform uiRoot;

    void Awake()
    {
        gameObject.AddComponent<ResponseParser>();
        SceneManager.Instance.uiRoot = uiRoot;
        Utils.ConnectToServer(GameInfo.instance.Host, GameInfo.instance.Port);
    }
}
