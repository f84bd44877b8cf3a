/*
 * Editor asset for one improvement rate: the progression needed per attribute increase and the cap
 * above which no further increases are earned. Both values are checked in the editor as
 * non-negative.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{
    public class PrincipalisImprovementRate : ScriptableObject, IPrincipalisImprovementRate
    {
        [SerializeField] private int progressionForImprovement;
        [SerializeField] private int maxProgression;

        public int ProgressionForImprovement => progressionForImprovement;
        public int MaxProgression => maxProgression;
        
        private void OnValidate()
        {
            this.ValidateNonNegativeNumber(progressionForImprovement);
            this.ValidateNonNegativeNumber(maxProgression);
        }
    }
}
