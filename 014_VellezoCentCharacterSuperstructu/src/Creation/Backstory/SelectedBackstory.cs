/*
 * Keeps the player's chosen backstory, the default it resets to, and the previous career, and
 * combines their modifiers into one list.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public class SelectedBackstory : IBackstoryModifiersRetriever
    {
        private IBackstory playerBackstory;
        private PreviousCareer career;
        private IBackstory defaultBackstory;

        public SelectedBackstory(IBackstory defaultBackstory, PreviousCareer career)
        {
            this.defaultBackstory = defaultBackstory;
            PlayerBackstory = this.defaultBackstory;
            Career = career;
        }

        public PreviousCareer Career { get => career; private set => career = value; }

        public IBackstory PlayerBackstory 
        {
            get => playerBackstory;
            set => playerBackstory = value;
        }

        /// <summary>
        /// Compared by id, so a different instance that has the default's id still counts as
        /// default.
        /// </summary>
        public bool IsDefault { get => PlayerBackstory.Id == defaultBackstory.Id; }

        /// <summary>
        /// Also empties the career, so a reset returns both the backstory and the career to their
        /// starting state.
        /// </summary>
        public void ResetToDefault()
        {
            PlayerBackstory = defaultBackstory;
            career.ClearAll();
        }

        /// <summary>
        /// Backstory modifiers come first, followed by one set for each held rank in year order.
        /// </summary>
        public IEnumerable<ModifierSet> GetModifiers()
        {
            List<ModifierSet> modifiers = new List<ModifierSet>();
            modifiers.Add(playerBackstory.Modifiers);
            modifiers.AddRange(career.GetCurrentModifiers());
            return modifiers;
        }
    }
}
