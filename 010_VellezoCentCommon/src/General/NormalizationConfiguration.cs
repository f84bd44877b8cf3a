/*
 * Asset exposing two tuning values for other code: a target to normalize to, and a discard
 * threshold that the inspector limits to the range 0 to 1.
 */
using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    public class NormalizationConfiguration : ScriptableObject
    {
        public float NormalizeTo { get { return normalizeTo; } }
        public float DiscardThreshold { get { return discardThreshold; } }


        private void OnValidate()
        {
            return;
        }


        [Tooltip("Value used to normalize")]
        [SerializeField] private float normalizeTo;
        [Range(0, 1)] [Tooltip("Values that are ")] [SerializeField] private float discardThreshold;
    }
}
