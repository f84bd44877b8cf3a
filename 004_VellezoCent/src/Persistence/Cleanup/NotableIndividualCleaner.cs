/*
 * Caps the number of notable individuals in a saved century and drops the training specializations
 * of the people it removes.
 */
using System.Linq;
using Vellezo.Cent.Camp.Persistence.Training;
using Vellezo.Cent.CharacterSuperstructure.Entities.Persistence.Formation;

namespace Vellezo.Cent.Persistence.Cleanup
{
    internal static class NotableIndividualCleaner
    {
        public static void TrimExcessIndividuals(SavedCentury centuryData, SavedTraining trainingData)
        {
            const int maxNotables = 4;

            // With 6 notables the excess is 2; with 3 it is 0 and the loop is skipped, because Max
            // keeps the count from going negative.
            int excessCount = UnityEngine.Mathf.Max(0, centuryData.CenturyPeople.NotableIndividuals.Count - maxNotables);
            for (int i = 0; i < excessCount; i++)
            {
                // The list is re-sorted on each pass. Lowest valor level goes first, then fewest
                // points, and on a tie the highest CharacterId is removed first.
                var excessLegionary = centuryData.CenturyPeople.NotableIndividuals
                                                 .OrderBy(ni => ni.Stats.Valor.Level)
                                                 .ThenBy(ni => ni.Stats.Valor.Points)
                                                 .ThenByDescending(ni => ni.Stats.CharacterId)
                                                 .FirstOrDefault();

                if (excessLegionary != null)
                {
                    centuryData.CenturyPeople.NotableIndividuals.Remove(excessLegionary);
                    // Matches by CharacterId so the removed individual's specialization leaves the
                    // training data as well.
                    var excessSpecialization = trainingData.Troop.Specializations.Where(s => s.CharacterId == excessLegionary.Stats.CharacterId).FirstOrDefault();
                    trainingData.Troop.Specializations.Remove(excessSpecialization);
                }
            }
        }
    }
}
