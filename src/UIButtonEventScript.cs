using UnityEngine;

/// <summary>
/// A button: a click sends functionName to the receiver, with key when it is not 0.
/// </summary>
public class UIButtonEventScript : MonoBehaviour
{
    public GameObject receiver;
    public string functionName;
    public int key;

    void OnClick()
    {
        if (receiver != null && !string.IsNullOrEmpty(functionName))
        {
            if (key != 0)
            {
                receiver.SendMessage(functionName, key, SendMessageOptions.DontRequireReceiver);
            }
            else
            {
                receiver.SendMessage(functionName, SendMessageOptions.DontRequireReceiver);
            }
        }
    }
}
