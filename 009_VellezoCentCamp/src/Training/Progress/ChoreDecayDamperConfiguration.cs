/*
 * Designer-edited asset that exposes one read-only integer setting, a stats divisor, through
 * IChoreDecayDamperConfiguration.
 */
using UnityEngine;

namespace Vellezo.Cent.Camp.Training.Progress
{
    public class ChoreDecayDamperConfiguration : ScriptableObject, IChoreDecayDamperConfiguration
    {
        [SerializeField]
        int statsDivisor;

        public int StatsDivisor => statsDivisor;

        void OnValidate()
        {
        }
    }
}
