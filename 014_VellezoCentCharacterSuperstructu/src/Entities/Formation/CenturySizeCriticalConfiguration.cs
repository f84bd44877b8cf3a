/*
 * Unity asset that groups the collapse and reinforcement settings assets and exposes them as
 * interfaces; CenturySize reads both in its constructor and passes them to the checker and applier
 * it makes.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation
{
    public class CenturySizeCriticalConfiguration : ScriptableObject, ICenturySizeCriticalConfiguration
    {
        [SerializeField] private CenturySizeCollapsingConfiguration collapsingSettings;
        [SerializeField] private ReinforcementConfiguration reinforcementSettings;

        public ICenturySizeCollapsingConfiguration CollapsingSettings => collapsingSettings;
        public IReinforcementConfiguration ReinforcementSettings => reinforcementSettings;

        private void OnValidate()
        {
        }
    }
}
