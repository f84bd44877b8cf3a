/*
 * Serializes the risk levels and exposes the array read-only as the group's Risks.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging {
    
    public class RiskConfigurationGroup : ScriptableObject, IRiskConfigurationGroup {

        [SerializeField] private RiskConfiguration[]     risks;

        public IReadOnlyCollection<IRiskConfiguration>    Risks => risks;

        private void OnValidate() {
        }
    }
    
}
