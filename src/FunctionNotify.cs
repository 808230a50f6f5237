using UnityEngine;

/// <summary>
/// The notice on a function's button: a highlight shown for a while when its state is set, and
/// closed when the function is used.
/// </summary>
public class FunctionNotify : MonoBehaviour
{
    public GameObject highLight;

    float closeTime = -1f;

    public int FunctionId { get; set; }

    public void SetState(byte state, float seconds)
    {
        closeTime = Time.time + seconds;
        Utils.SetActive(highLight, state != (byte)FunctionStatus.Normal);
    }

    public void CloseHightLight()
    {
        Utils.SetActive(highLight, false);
    }

    /// <summary>
    /// The function was used: its notice ends.
    /// </summary>
    public void CallbackNotify()
    {
        CloseHightLight();
    }

    void Update()
    {
        if (closeTime >= 0f && Time.time >= closeTime)
        {
            closeTime = -1f;
            CloseHightLight();
        }
    }
}
