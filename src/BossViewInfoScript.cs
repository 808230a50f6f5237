using UnityEngine;

/// <summary>
/// The boss of the boss fight screen and its HP.
/// </summary>
public class BossViewInfoScript : MonoBehaviour
{
    public int RealHP { get; set; }

    public int Hp { get; private set; }

    public void SetHp(bool tween) { Hp = RealHP; }
}
