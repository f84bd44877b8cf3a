/*
 * Wraps the TraitSetFactory given at construction. FinalizeTraits, used by PlayerCreator, builds a
 * set with valor, humanitas, integrity and religion all at zero. FinalizeValor, used by
 * LegionaryCreator, returns only a valor trait at zero.
 */
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific instances of individual traits
    /// </summary>
    public class TraitsFinalizer
    {
        private TraitSetFactory traitsFactory;

        public TraitsFinalizer(TraitSetFactory traitsFactory)
        {
            this.traitsFactory = traitsFactory;
        }

        public TraitSet FinalizeTraits()
        {
            return traitsFactory.MakeTraitSet(initialValor: 0, initialHumanitas: 0, initialIntegrity: 0, initialReligion: 0);
        }


        public ILevelableTrait FinalizeValor()
        {
            return traitsFactory.MakeValor(0);
        }
    }
}
