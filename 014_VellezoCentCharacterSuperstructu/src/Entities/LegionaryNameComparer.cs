/*
 * Decides which praenomen and nomen keys a new legionary should avoid. It works from the names of
 * current century legionaries and fallen legionaries, read once at construction. Any nomen key
 * already used is unusable. A praenomen key is unusable when it is too common. With no names at
 * all, both sets are empty and every key counts as usable.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class LegionaryNameComparer : ILegionaryNameComparer
    {
        private const int PRAENOMEN_ACCEPTABLE_RATIO = 3;

        private HashSet<string> unusablePraenomenKeys;
        private HashSet<string> unusableNomenKeys;

        public LegionaryNameComparer(
            CenturyPersonSet centuryPeople, ArchivedPersonSet fallenPeople
        )
        {
            // The keys are copied into lists and hash sets here, so later changes to the century
            // or the fallen set do not update this comparer.
            var allLegionaryNames = centuryPeople.GetAllLegionaries().Select(l => l.LegionaryName)
                                                 .ToList();
            allLegionaryNames.AddRange(fallenPeople.FallenLegionaries.Select(fl => fl.LegionaryName));

            this.unusablePraenomenKeys = GetUnusablePraenomens(allLegionaryNames);
            this.unusableNomenKeys = allLegionaryNames.Select(ln => ln.Nomen.LocalizationKey)
                                                      .ToHashSet();
        }

        public bool IsUnusablePraenomen(string praenomenKey)
        {
            return unusablePraenomenKeys.Contains(praenomenKey);
        }

        public bool IsAlreadyUsedNomen(string nomenKey)
        {
            return unusableNomenKeys.Contains(nomenKey);
        }

        private HashSet<string> GetUnusablePraenomens(IReadOnlyCollection<LegionaryName> legionaryNames)
        {
            var praenomenKeys = legionaryNames
                .Select(ln => ln.Praenomen.LocalizationKey).ToList();
            var uniquePraenomenKeys = praenomenKeys.Distinct()
                .ToList();

            var unusablePraenomens = new HashSet<string>();
            foreach (string uniquePraenomenKey in uniquePraenomenKeys)
            {
                // This uses integer division. Example with 10 names: a key used 4 times gives 10/4
                // = 2, which is below 3, so it is unusable; a key used 3 times gives 10/3 = 3, so
                // it stays usable. In effect, a key is unusable when it makes up more than a third
                // of all names. With only one or two names in total, every key is unusable.
                if (praenomenKeys.Count / praenomenKeys.Count(pk => pk == uniquePraenomenKey) < PRAENOMEN_ACCEPTABLE_RATIO)
                {
                    unusablePraenomens.Add(uniquePraenomenKey);
                }
            }

            return unusablePraenomens;
        }
    }
}
