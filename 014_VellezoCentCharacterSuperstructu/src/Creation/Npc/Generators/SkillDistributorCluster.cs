/*
 * Turns skill value pools into a list of skill sets in which six of the skills stay roughly in
 * step by rank. Each of those six pools is sorted from highest to lowest and split into batches of
 * clusterSize by BatchExtractor. Each batch is passed through EnumerableShuffler, and the batches
 * are appended in the order they arrive. Values can therefore move only within their own batch, so
 * index i stays near the same rank across these skills. Javelin and discipline are reordered as
 * whole pools, and the finished sets are reordered once more.
 */
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    public class SkillDistributorCluster : ISkillDistributor
    {
        /// <summary>
        /// Batch size for the clustered reordering; a larger value lets values stray further from
        /// their sorted rank.
        /// </summary>
        private int clusterSize;
        /// <summary>
        /// Number of skill sets to build; every skill list must hold at least this many values.
        /// </summary>
        private int elementsCreated;

        public SkillDistributorCluster(int clusterSize, int elementsCreated)
        {
            this.clusterSize = clusterSize;
            this.elementsCreated = elementsCreated;
        }

        public List<ISkillSet> DistributeValues(SkillValuesContainer valuesToDistribute)
        {
            var axeMaceValues = ClusteredShuffleSkill(valuesToDistribute.AxeMaceValues);
            var longSwordValues = ClusteredShuffleSkill(valuesToDistribute.LongSwordValues);
            var polearmValues = ClusteredShuffleSkill(valuesToDistribute.PolearmValues);
            var shortSwordValues = ClusteredShuffleSkill(valuesToDistribute.ShortSwordValues);
            var unarmedValues = ClusteredShuffleSkill(valuesToDistribute.UnarmedValues);
            var shieldValues = ClusteredShuffleSkill(valuesToDistribute.ShieldValues);
            var javelinValues = SimpleShuffleSkill(valuesToDistribute.JavelinValues);
            var disciplineValues = SimpleShuffleSkill(valuesToDistribute.DisciplineValues);

            var skillSets = new List<ISkillSet>();
            for (var i = 0; i < elementsCreated; i++)
            {
                // Arguments follow the ModifiableEnemySkillSet constructor order; they are all
                // ints, so a swap still compiles.
                var skillSet = new ModifiableEnemySkillSet(
                    shortSwordValues[i],
                    shieldValues[i],
                    disciplineValues[i],
                    javelinValues[i],
                    axeMaceValues[i],
                    longSwordValues[i],
                    polearmValues[i],
                    unarmedValues[i]);
                skillSets.Add(skillSet);
            }

            // Reorders the finished sets so the list order does not follow the shared rank order
            // of the clustered skills.
            return new List<ISkillSet>(EnumerableShuffler<ISkillSet>.Shuffle(skillSets));
        }

        private List<int> ClusteredShuffleSkill(IEnumerable<int> skillValues)
        {
            var shuffled = new List<int>();
            // Sorting descending first makes each batch a band of neighbouring values; for
            // example, 5, 9, 1, 7 becomes 9, 7, 5, 1.
            skillValues = skillValues.OrderByDescending(v => v);
            var extractor = new BatchExtractor<int>(skillValues, clusterSize);
            while (extractor.HasBatch)
            {
                var batch = EnumerableShuffler<int>.Shuffle(extractor.GetNextBatch());
                shuffled.AddRange(batch);
            }
            return shuffled;
        }

        /// <summary>
        /// Reorders the whole pool at once, so these skills are not tied to the rank of the
        /// clustered ones.
        /// </summary>
        private List<int> SimpleShuffleSkill(IEnumerable<int> skillValues)
        {
            return new List<int>(EnumerableShuffler<int>.Shuffle(skillValues));
        }
    }
}
