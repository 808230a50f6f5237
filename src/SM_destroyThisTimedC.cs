using UnityEngine;

/// <summary>
/// On a skill effect: the skill lasts skillTime and the effect is destroyed after destroyTime.
/// </summary>
public class SM_destroyThisTimedC : MonoBehaviour
{
    public float skillTime = 0.5f;
    public float destroyTime = 0.5f;

    void Start()
    {
        Destroy(gameObject, destroyTime);
    }
}
