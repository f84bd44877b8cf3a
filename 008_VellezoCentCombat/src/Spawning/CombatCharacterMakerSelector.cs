/*
 * Picks which spawned combat character maker to use for a scenario index from a fixed list. When
 * no maker matches the index it falls back to the makers with index 0, and when several candidates
 * remain it chooses among them by a random draw weighted by each maker's Weight.
 */
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.Combat.Spawning
{
    public class CombatCharacterMakerSelector
    {
        private readonly List<SpawnedCombatCharacterMaker> charMakers;

        public CombatCharacterMakerSelector(List<SpawnedCombatCharacterMaker> charMakers)
        {
            this.charMakers = charMakers;
        }





        /// <summary>
        /// With exactly one candidate it is returned directly and no random draw happens. Example:
        /// makers with indices 0, 2 and 2 and currentIndex 2 leave the two index-2 makers to be
        /// chosen by weight. With currentIndex 5 only the index-0 maker remains, and it is returned
        /// without a draw.
        /// </summary>
        public SpawnedCombatCharacterMaker SelectMaker(int currentIndex)
        {
            IEnumerable<SpawnedCombatCharacterMaker> candidates;

            var exactIndex = from s in charMakers
                             where s.Index == currentIndex
                             select s;


            // default to generic (index 0) if the character doesn't have a maker for the current scenario
            if (exactIndex.Count() > 0)
            {
                candidates = exactIndex;
            }
            else
            {
                candidates = from s in charMakers
                             where s.Index == 0
                             select s;
            }



            if (candidates.Count() == 1)
            {
                return candidates.FirstOrDefault();
            }


            List<ProportionValue<SpawnedCombatCharacterMaker>> options = new List<ProportionValue<SpawnedCombatCharacterMaker>>();

            foreach (SpawnedCombatCharacterMaker candidate in candidates)
            {
                options.Add(ProportionValue.Create(candidate.Weight, candidate));
            }


            return ProportionValue.ChooseByRandom(options).Value;
        }
    }
}
