/*
 * Designer-edited asset holding the three integer gains of hardship training: to troop opinion,
 * discipline and endurance. Each is exposed unchanged through IHardshipProgress.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class HardshipProgress : ScriptableObject, IHardshipProgress
    {
        [SerializeField]
        int troopOpinionProgress;

        [SerializeField]
        int disciplineProgress;

        [SerializeField]
        int enduranceProgress;

        public int TroopOpinionProgress => troopOpinionProgress;
        public int DisciplineProgress => disciplineProgress;
        public int EnduranceProgress => enduranceProgress;

        void OnValidate()
        {
        }
    }
}
