/*
 * Asset, created from the Cent/Combat menu, describing a fight's surroundings: whether the space
 * is confined, and a slope coefficient the inspector limits to 0–100.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Environment
{
    [CreateAssetMenu(fileName = "Environment Conditions", menuName = "Cent/Combat/Environment Conditions")]
    public class EnvironmentConditions : ScriptableObject
    {
        [SerializeField]
        private bool isConfined = default;

        [SerializeField, Range(0, 100)]
        private int slopeCoefficient = default;

        public bool IsConfined => isConfined;

        public int SlopeCoefficient => slopeCoefficient;
    }
}
