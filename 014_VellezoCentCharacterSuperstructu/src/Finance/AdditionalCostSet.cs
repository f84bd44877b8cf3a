/*
 * Configuration asset holding the additional cost types, with a lookup by id that is built when
 * the asset is enabled.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    public class AdditionalCostSet : ScriptableObject, IAdditionalCostSet
    {
        /// <summary>
        /// Additional costs for slaves
        /// </summary>
        [SerializeField, Tooltip("Additional costs for maintaining slaves")]
        private AdditionalCostType slaves;

        /// <summary>
        /// By Id search table
        /// </summary>
        [NonSerialized]
        protected Dictionary<string, AdditionalCostType> searchableCosts;

        /// <inheritdoc/>
        public AdditionalCostType Slaves => slaves;

        /// <inheritdoc/>
        public AdditionalCostType GetById(string id)
        {
            // An unknown id logs a warning and returns null instead of throwing, so callers must
            // handle null.
            if (!searchableCosts.ContainsKey(id))
            {
                Debug.LogWarning($"Additional cost with id \"{id}\" was not found");
                return null;
            }

            return searchableCosts[id];
        }

        /// <summary>
        /// Activates all non serialized objects
        /// </summary>
        private void OnEnable()
        {
            // The table is rebuilt on every enable because it is not serialized. Only the slaves
            // entry is registered, so only its id can be found.
            searchableCosts = new Dictionary<string, AdditionalCostType>();
            searchableCosts.Add(slaves.Id, slaves);
        }

        private void OnValidate()
        {
        }
    }
}
