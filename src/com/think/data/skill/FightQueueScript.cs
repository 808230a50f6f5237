using UnityEngine;

namespace com.think.data.skill
{
    /// <summary>
    /// The fight's play queue. speedRate scales the timings of the effects it spawns.
    /// </summary>
    public class FightQueueScript : MonoBehaviour
    {
        public float speedRate = 1f;
    }
}
