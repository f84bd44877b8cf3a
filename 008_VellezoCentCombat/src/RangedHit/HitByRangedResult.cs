/*
 * Carries the outcome of HitByRanged.Hit: the victim, the body part struck, the armor-reduced
 * damage and the fatigue damage derived from it. Values are set once in the constructor and
 * afterwards only exposed through getters. HitByRangedOutput reads them to build its message.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Armor;

namespace Vellezo.Cent.Combat.RangedHit
{
    public class HitByRangedResult
    {
        private Character victim;
        private IBodyPart bpTarget;
        private ArmorReducedDamage armorReducedDamage;
        private int fatigueDamage;

        public HitByRangedResult(Character victim, IBodyPart bpTarget, ArmorReducedDamage armorReducedDamage, int fatigueDamage)
        {
            this.victim = victim;
            this.bpTarget = bpTarget;
            this.armorReducedDamage = armorReducedDamage;
            this.fatigueDamage = fatigueDamage;
        }
        
        public Character Victim => this.victim;
        public IBodyPart BpTarget => this.bpTarget;
        public ArmorReducedDamage ArmorReducedDamage => this.armorReducedDamage;
        public int FatigueDamage => this.fatigueDamage;
    }
}
