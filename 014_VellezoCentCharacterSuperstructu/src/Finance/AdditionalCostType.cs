using System;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// One kind of recurring expense, named by id, with a whole-number cost per use.
    /// </summary>
    [Serializable]
    public class AdditionalCostType
    {
        /// <summary>
        /// Id of the Additional cost in the game's logic
        /// </summary>
        [SerializeField]
        string id;

        /// <summary>
        /// Cost for each employment of this type
        /// </summary>
        [SerializeField, Tooltip("Additional cost for each use of this type")]
        private int cost;

        /// <summary>
        /// Gets the Id of this type of additional
        /// </summary>
        public string Id => id;

        /// <summary>
        /// Gets the cost for each employment of this type
        /// </summary>
        public int Cost => cost;

        /// <summary>
        /// Gets whether this type is ready to use, for inclusion in a configuration asset
        /// </summary>
        public bool IsValid()
        {
            // A zero or negative cost, or a blank id, makes the type invalid.
            return !string.IsNullOrWhiteSpace(id) && cost > 0;
        }
    }
}
