using UnityEngine;
using com.think.messages;

/// <summary>
/// The fight info of the boss fight screen.
/// </summary>
public class BossFightInfoScript : MonoBehaviour
{
    public BossFightResponse Response { get; set; }
}
