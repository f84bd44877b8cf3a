/*
 * Wraps the OpinionSetFactory given at construction. Each FinalizeOpinions call asks that factory
 * for a set whose starting values are both zero.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Levelable;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Finalization
{
    /// <summary>
    /// Creates specific instances of individual opinions
    /// </summary>
    public class OpinionsFinalizer
    {
        private OpinionSetFactory opinionsFactory;

        public OpinionsFinalizer(OpinionSetFactory opinionsFactory)
        {
            this.opinionsFactory = opinionsFactory;
        }

        public OpinionSet FinalizeOpinions()
        {
            // The unnamed second zero compiles only because initialCaesar stays in its own
            // parameter position.
            return opinionsFactory.MakeOpinionSet(initialCaesar: 0, 0);
        }
    }
}
