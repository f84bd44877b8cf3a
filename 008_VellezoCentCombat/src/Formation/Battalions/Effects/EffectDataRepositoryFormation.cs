/*
 * Extends the general effect repository with four formation effects, exposed as IEffectData. When
 * the asset is enabled, each one is registered with the base class's fast lookup.
 */
using Vellezo.Cent.Combat.Fighters.Effects;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Battalions.Effects
{
    public class EffectDataRepositoryFormation : EffectDataRepository, IEffectDataRepositoryFormation
    {

        [SerializeField]
        EffectData hesitation = default;
        [SerializeField]
        EffectData hesitationSuppressed = default;
        [SerializeField]
        EffectData loose = default;
        [SerializeField]
        EffectData flanked = default;

        public IEffectData Hesitation => hesitation;

        public IEffectData HesitationSuppressed => hesitationSuppressed;

        public IEffectData Loose => loose;

        public IEffectData Flanked => flanked;


        protected override void OnEnable()
        {
            // The base class runs its own OnEnable setup before the formation-specific entries are
            // added.
            base.OnEnable();

            // All four fields are registered unconditionally, so each one needs to be assigned in
            // the inspector.
            AddToFastSearch(hesitation);
            AddToFastSearch(hesitationSuppressed);
            AddToFastSearch(loose);
            AddToFastSearch(flanked);
        }

    }
}
