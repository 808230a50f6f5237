using UnityEngine;

namespace com.think.data.skill
{
    /// <summary>
    /// One soldier of a fight, with the time left of its attack and of the hit it takes.
    /// </summary>
    public class FightSoliderScript : MonoBehaviour
    {
        public bool isEnemy;
        public int GroupIndex;
        public float attackTime;
        public float hitTime;

        public void beginAttackerSkill(float seconds)
        {
            attackTime = seconds;
        }

        public void beginTargetSkill(float seconds)
        {
            hitTime = seconds;
        }

        void Update()
        {
            attackTime = Mathf.Max(0f, attackTime - Time.deltaTime);
            hitTime = Mathf.Max(0f, hitTime - Time.deltaTime);
        }
    }
}
