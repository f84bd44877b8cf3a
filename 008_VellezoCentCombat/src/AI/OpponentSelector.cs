/*
 * Picks which enemy the acting fighter targets. With no enemies it returns null, and with exactly
 * one it returns that enemy without weighing or randomness. With more, each enemy is scored by
 * OpponentSelectionWeigher, the scores are normalized, and one enemy is drawn at random in
 * proportion.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.AI
{
    public class OpponentSelector
    {
        private OpponentSelectionWeigher weigher;
        private ProportionNormalizer<IFighter> normalizer;

        public OpponentSelector(OpponentSelectionWeigher weigher, ProportionNormalizer<IFighter> weightsNormalizer)
        {
            this.weigher = weigher;
            normalizer = weightsNormalizer;
        }
        
        public IFighter SelectOpponent(IFighter actingFighter)
        {
            var enemies = actingFighter.FactionsTracker.GetEnemies();
            if (!enemies.Any()) return null;
            
            // A single enemy is returned directly, so the weigher and normalizer run only when
            // there is a real choice.
            if (enemies.Count() == 1) return enemies.First();
           
            var proportionValues = new List<ProportionValue<IFighter>>();
            foreach (var enemy in enemies)
            {
                var weightedElement = weigher.GetWeight(enemy);
                proportionValues.Add(ProportionValue.Create(weightedElement.Weight, weightedElement.Element));
            }
            // The normalizer's settings come from the constructor, so discarding and scaling
            // follow its configuration.
            proportionValues = normalizer.Normalize(proportionValues).ToList();
            return ProportionValue.ChooseByRandom(proportionValues).Value;
        }
    }
}
