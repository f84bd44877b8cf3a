/*
 * Holds the four effect definitions used by hail throws and exposes each through
 * IEffectDataRepositoryHail.
 */
using Vellezo.Cent.Combat.Fighters.Effects;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws.Effects
{
    public class EffectDataRepositoryHail : EffectDataRepository, IEffectDataRepositoryHail
    {
        [SerializeField]
        private EffectData throwInitiative;
        [SerializeField]
        private EffectData wrongTiming;
        [SerializeField]
        private EffectData aimSpoiled;
        [SerializeField]
        private EffectData looseTarget;

        public IEffectData ThrowInitiative => throwInitiative;

        public IEffectData WrongTiming => wrongTiming;

        public IEffectData AimSpoiled => aimSpoiled;

        public IEffectData LooseTarget => looseTarget;

        protected override void OnEnable()
        {
            // Base setup runs first. Each hail effect is then added to the base fast search, so
            // lookups by effect also reach these four.
            base.OnEnable();
            AddToFastSearch(throwInitiative);
            AddToFastSearch(wrongTiming);
            AddToFastSearch(aimSpoiled);
            AddToFastSearch(looseTarget);
        }

        private void OnValidate()
        {

        }
    }
}
