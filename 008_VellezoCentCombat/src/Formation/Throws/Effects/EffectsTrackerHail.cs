/*
 * Tracks which hail effects are active for one throwing side, keeping the effect ids from the hail
 * repository in the base class's active set.
 */
using Vellezo.Cent.Combat.Fighters.Effects;

namespace Vellezo.Cent.Combat.Formation.Throws.Effects
{
    //Reader and writer in one because of close relationship between the two
    public class EffectsTrackerHail : EffectsTrackerBase, IHailEffectsReader
    {
        private IEffectDataRepositoryHail effectRepository;
        public EffectsTrackerHail(bool isLoose, IEffectDataRepositoryHail effectRepository)
        {
            this.effectRepository = effectRepository;
            // Loose target can only be set here at construction; this class has no setter or
            // reader for it.
            if (isLoose)
            {
                ActivateEffect(effectRepository.LooseTarget.EffectId);
            }
        }

        /// <summary>
        /// Each check asks whether the effect's id is in the active set, so it turns true once the
        /// matching setter or constructor has activated it.
        /// </summary>
        public bool HasThrowInitiative => activeEffects.Contains(effectRepository.ThrowInitiative.EffectId);

        public bool HasWrongTiming => activeEffects.Contains(effectRepository.WrongTiming.EffectId);

        public bool HasAimSpoiled => activeEffects.Contains(effectRepository.AimSpoiled.EffectId);

        public void SetThrowInitiative()
        {
            ActivateEffect(effectRepository.ThrowInitiative.EffectId);
        }

        public void SetWrongTiming()
        {
            ActivateEffect(effectRepository.WrongTiming.EffectId);
        }
        
        public void SetAimSpoiled()
        {
            ActivateEffect(effectRepository.AimSpoiled.EffectId);
        }
    }
}
