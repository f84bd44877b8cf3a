using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging.Ambushes
{
    /// <summary>
    /// Designer asset that groups the ambushes offered to one AmbushSelector.
    /// </summary>
    [CreateAssetMenu(fileName = "Grouped Ambushes", menuName = "Cent/Foraging/Ambush Set")]
    public class AmbushSet : ScriptableObject
    {
        /// <summary>
        /// Available Ambushes and their weight
        /// </summary>
        [SerializeField]
        private SelectableAmbush[] ambushes;

        /// <summary>
        /// Gets the matching ambushes for a given parameter
        /// </summary>
        public IReadOnlyCollection<SelectableAmbush> Ambushes => ambushes;

        /// <summary>
        /// Empty validation hook, so inspector edits to weights or ambushes are accepted unchecked.
        /// </summary>
        private void OnValidate()
        {
        }
    }
}
