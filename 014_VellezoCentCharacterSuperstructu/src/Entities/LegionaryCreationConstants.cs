/*
 * Exposes one inspector-set number through ILegionaryCreationConstants: how many leading nomen
 * characters are compared with the player's nomen.
 */
using Vellezo.Cent.Common.Attributes;

using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public class LegionaryCreationConstants : ScriptableObject, ILegionaryCreationConstants
    {
        [SerializeField, Tooltip("The first n characters of the nomen are compared with the player's to determine if they are the same")]
        private int nomenPlayerLetters;

        public int NomenPlayerLetters => nomenPlayerLetters;
    }
}
