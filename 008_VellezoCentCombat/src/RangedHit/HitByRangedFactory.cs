/*
 * Asset that builds a fresh HitByRanged from its assigned configuration on each call; instances
 * share settings but not damage calculators.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class HitByRangedFactory : ScriptableObject
    {
        [SerializeField]
        private HitByRangedConfiguration settings;
        
        public HitByRanged MakeHitByRanged()
        {
            return new HitByRanged(this.settings);
        }

        private void OnValidate()
        {
        }
    }
}
