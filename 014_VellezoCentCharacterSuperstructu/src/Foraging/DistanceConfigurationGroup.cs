/*
 * Asset listing the selectable distances. The serialized array is returned directly, typed as a
 * read-only collection of the distance interface.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public class DistanceConfigurationGroup : ScriptableObject, IDistanceConfigurationGroup
    {
        [SerializeField] private DistanceConfiguration[] distances;

        public IReadOnlyCollection<IDistanceConfiguration> Distances => distances;

        private void OnValidate()
        {
        }
    }
}
