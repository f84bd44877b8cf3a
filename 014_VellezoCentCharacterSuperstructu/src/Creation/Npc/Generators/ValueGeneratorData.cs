/*
 * Unity asset listing the intervals, each with an offset range and a share, that make up one value
 * generator.
 */
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Npc.Generators
{
    [CreateAssetMenu(fileName = "Value Generator", menuName = "Cent/Creation/NonPlayer/Value Generator")]
    public class ValueGeneratorData : ScriptableObject, IValueGeneratorData
    {
        /// <summary>
        /// Assigned in the inspector; each entry becomes one ValueIntervalGenerator.
        /// </summary>
        [SerializeField]
        private List<ValueIntervalGeneratorData> valueIntervalGenerators = null;

        public IEnumerable<ValueIntervalGeneratorData> ValueIntervalGenerators => valueIntervalGenerators;

        /// <summary>
        /// Unity instance ID of this asset, which ValueGeneratorFactory uses as its cache key.
        /// </summary>
        public int Id => GetInstanceID();

        private void OnValidate()
        {
        }
    }
}
