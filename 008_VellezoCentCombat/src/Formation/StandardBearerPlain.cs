/*
 * Inspector-configured standard bearer defined by a presence flag and a charisma value instead of
 * a character.
 */
using System;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation
{
    [Serializable]
    public class StandardBearerPlain : IStandardBearer
    {
        [SerializeField] private bool isPresent;
        [SerializeField] private int charisma;

        public bool IsPresent => isPresent;

        public int Charisma => charisma;

        /// <summary>
        /// Valid when a present bearer has charisma above zero or an absent one has exactly zero.
        /// For example, absent with charisma 4 fails.
        /// </summary>
        public bool IsValid() => (isPresent && charisma > 0) || (!isPresent && charisma == 0);
    }
}
