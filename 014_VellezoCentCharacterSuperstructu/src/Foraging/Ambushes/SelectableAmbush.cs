using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes
{
    /// <summary>
    /// Serializable pair of an ambush and its relative weight, edited inline in an AmbushSet.
    /// </summary>
    [Serializable]
    public class SelectableAmbush
    {
        /// <summary>
        /// Weight of the Ambush for the ambush selection
        /// </summary>
        [SerializeField]
        private float weight;

        /// <summary>
        /// Settings for the ambush
        /// </summary>
        [SerializeField]
        private Ambush ambush;

        /// <summary>
        /// Gets weight of the Ambush for an Ambush selection
        /// </summary>
        public float Weight => weight;

        /// <summary>
        /// Gets the Ambush for this entity
        /// </summary>
        public Ambush Ambush => ambush;
    }
}
