#nullable enable
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Combat.Fighters.Effects;
using System;

namespace Vellezo.Cent.Combat.Formation.Battalions.Effects
{
    /// <summary>
    /// Mirrors a battalion's hesitation state as active effects. Loose and flanked are read only
    /// once, at construction.
    /// </summary>
    public class EffectsTrackerFormation : EffectsTrackerBase
    {

        IEffectDataRepositoryFormation effectRepository;
        HesitationTracker hesitationStatus;

        public EffectsTrackerFormation(Battalion battalion, IEffectDataRepositoryFormation effectRepository)
        {
            this.effectRepository = effectRepository;
            this.hesitationStatus = battalion.HesitationStatus;

            // Check state of Hesitation
            CheckHesitation();
            // If hesitation is already suppressed, this call turns on the suppressed effect,
            // which stands in for the hesitation effect that CheckHesitation left off.
            CheckHesitationSuppressed();

            // Subscriptions
            hesitationStatus.HesitationChanged += HesitationStatus_HesitationChanged;
            hesitationStatus.HesitationSuppressedChanged += HesitationStatus_HesitationSuppressedChanged;

            // Side looseness and flanking are read only here, with no subscription, so later
            // changes to them are not tracked by this class.
            if (battalion.Side.IsLoose)
                ActivateEffect(effectRepository.Loose.EffectId);

            if (battalion.Side.IsFlanked)
                ActivateEffect(effectRepository.Flanked.EffectId);
        }

        private void HesitationStatus_HesitationChanged(object? sender, EventArgs e)
        {
            CheckHesitation();
        }

        private void HesitationStatus_HesitationSuppressedChanged(object? sender, EventArgs e)
        {
            CheckHesitationSuppressed();
        }

        /// <summary>
        /// This check leaves hesitation off while suppression is active, since the suppressed
        /// effect stands in for it.
        /// </summary>
        void CheckHesitation()
        {
            if (hesitationStatus.IsHesitation && !hesitationStatus.IsHesitationSuppressed)
            {
                ActivateEffect(effectRepository.Hesitation.EffectId);
            }
            else
            {
                DeactivateEffect(effectRepository.Hesitation.EffectId);
            }
        }

        void CheckHesitationSuppressed()
        {
            string hesitationId = effectRepository.Hesitation.EffectId;
            string hesitationSuppressedId = effectRepository.HesitationSuppressed.EffectId;

            // While suppressed, only the suppressed effect may be active, so plain hesitation is
            // turned off first.
            if (hesitationStatus.IsHesitationSuppressed)
            {
                DeactivateEffect(hesitationId);
                ActivateEffect(hesitationSuppressedId);
            }
            else
            {
                DeactivateEffect(hesitationSuppressedId);

                // Reactivate only if Hesitation is present
                if (hesitationStatus.IsHesitation && !activeEffects.Contains(hesitationId))
                    ActivateEffect(effectRepository.Hesitation.EffectId);
            }
        }

    }
}
