using System.Collections.Generic;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    /// <summary>
    /// The database of existing decorations in the game
    /// </summary>
    public class DecorationDatabase : ScriptableObject
    {
        [SerializeField] List<Decoration> decorations = null;

        /// <summary>
        /// Maps each insignia to its unique id, allowing for a simpler query
        /// </summary>
        [System.NonSerialized]
        private Dictionary<string, Decoration> decorationsById = null;

        /// <summary>
        /// Checks if database contains an decoration with given id
        /// </summary>
        public bool HasDecoration(Decoration decoration)
        {
            return HasDecoration(decoration.Id);
        }

        /// <summary>
        /// Checks if database contains decoration with given id
        /// </summary>
        public bool HasDecoration(string decorationId)
        {
            return decorationsById.ContainsKey(decorationId);
        }

        /// <summary>
        /// Retrieves an decoration with given id
        /// </summary>
        public Decoration GetDecoration(Decoration decoration)
        {
            return GetDecoration(decoration.Id);
        }

        /// <summary>
        /// Retrieves an decoration with given id
        /// </summary>
        public Decoration GetDecoration(string decorationId)
        {
            // Throws KeyNotFoundException for an unknown id. DecorationCaseLoader catches this and
            // skips the entry.
            return decorationsById[decorationId];
        }

        private void OnEnable()
        {
            decorationsById = new Dictionary<string, Decoration>();

            // When two entries share an id, the later one in the list replaces the earlier one
            // without any error.
            foreach (var decoration in decorations)
            {
                decorationsById[decoration.Id] = decoration;
            }
        }

        private void OnValidate()
        {
        }
    }
}
