/*
 * Wraps a character for individual encouragement and tracks whether it has already been
 * encouraged. Eligible combines three checks: impetus below zero, not yet encouraged and alive.
 * Encourage restores morale impetus on the character and sets the flag, so the same mark drops out
 * of eligibility after one use.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class IndividualEncouragementMark
    {
		private bool isAlreadyEncouraged;
		private Character character;


        /// <summary>
        /// Defaults to not yet encouraged.
        /// </summary>
        public IndividualEncouragementMark(Character character) : this (character, false)
		{
		}
		public IndividualEncouragementMark(Character character, bool isAlreadyEncouraged)
        {
			this.character = character;
			this.isAlreadyEncouraged = isAlreadyEncouraged;
        }


		/// <summary>
		/// Sets the flag after restoring, so Eligible turns false even if impetus stays negative.
		/// </summary>
		public void Encourage(int amountRestored)
		{
			character.NonAbilityStats.Morale.RestoreImpetus(amountRestored);
			isAlreadyEncouraged = true;
		}
		/// <summary>
		/// Zero impetus does not count as lacking; only strictly negative values do.
		/// </summary>
		public bool LacksImpetus
		{
			get { return character.NonAbilityStats.Morale.Impetus < 0; }
		}
		public bool IsAlreadyEncouraged
		{
			get { return isAlreadyEncouraged; }
		}
		public bool IsAlive
		{
			get { return character.NonAbilityStats.Health.IsAlive; }
		}
		public bool Eligible
		{
			get { return LacksImpetus && !IsAlreadyEncouraged && IsAlive; }
		}
		public long CharId
		{
			get { return character.Id; }
		}
		public string CharName
		{
			get { return character.Name; }
		}
		public int CurrentMorale
		{
			get { return character.NonAbilityStats.Morale.CurrentMorale; }
		}
		public int Impetus
		{
			get { return character.NonAbilityStats.Morale.Impetus; }
		}
    }
}
