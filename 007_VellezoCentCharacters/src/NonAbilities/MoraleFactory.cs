/*
 * Asset-backed IMoraleFactory that gives each new character the configured starting basic morale
 * and impetus.
 */
using UnityEngine;

namespace Vellezo.Cent.Characters.NonAbilities
{
    [CreateAssetMenu(fileName = "Initial Morale", menuName = "Cent/Creation/Init Data/Initial Morale")]
    public class MoraleFactory : ScriptableObject, IMoraleFactory
    {
        /// <summary>
        /// The Range attributes limit values only in the inspector; MakeMorale passes them on
        /// unchanged, and the Morale constructor does not clamp.
        /// </summary>
        [SerializeField, Range(0, 100)]
        int basicMorale;

        [SerializeField, Range(-100, 100)]
        int impetus;

        public Morale MakeMorale()
        {
            return new Morale(basicMorale, impetus);
        }
    }
}
