/*
 * Asset holding one distance tier for ranged hits: HitByRanged picks the tier whose Range equals
 * the shot distance and adds its BypassSkillModifier to the attacker's skill.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class DistanceDifficulty : ScriptableObject, IDistanceDifficulty
    {
        [SerializeField]
        [Tooltip("The range class. The higher, the greater the distance")]
        private int range;
        
        [SerializeField]
        [Tooltip("Skill modifier for purpose of bypassing Armor")]
        private int bypassSkillModifier;        

        public int Range => range;
        public int BypassSkillModifier => bypassSkillModifier;

        private void OnValidate()
        {
        }
    }
}
