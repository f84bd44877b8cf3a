/*
 * Holds two integer weights, one for the sure case and one for the not-sure case, that AI code
 * reads through IPotentiallySureConduct; the asset is created from the Cent/Combat/AI menu.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.AI.Conducts
{
    [CreateAssetMenu(fileName = "Potentially Sure Conduct", menuName = "Cent/Combat/AI/Potentially Sure Conduct")]
    public class PotentiallySureConduct : ScriptableObject, IPotentiallySureConduct
    {
        [SerializeField]
        private int sureWeight;

        [SerializeField]
        private int notSureWeight;

        public int SureWeight => sureWeight;
        public int NotSureWeight => notSureWeight;
    }
}
