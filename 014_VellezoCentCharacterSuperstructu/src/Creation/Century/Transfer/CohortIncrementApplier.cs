/*
 * Applies one cohort's modifiers to ability sets without changing the inputs. Each method copies
 * the given values into a new modifiable set, adds the cohort's values and returns the copy.
 * Attributes always get the full modifier. Legionary and century skills each have two variants:
 * potential skills get the full modifier, and initial skills get the modifier after integer
 * division by a divisor the caller supplies.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.Transfer
{
	public class CohortIncrementApplier
	{
		/// <summary>
		/// Source of every modifier; it is kept for the applier's lifetime and read on each call.
		/// </summary>
		CohortAbilityIncrement cohortIncrement;

		public CohortIncrementApplier(CohortAbilityIncrement cohortIncrement)
		{
			this.cohortIncrement = cohortIncrement;
		}

		public IAttributeSet IncrementAttributes(IAttributeSet attributesToIncrement)
		{
			// The copy is built value by value, so the caller's set stays unchanged.
			ModifiableAttributeSet increasedAttributes = new ModifiableAttributeSet(attributesToIncrement.Awareness,
				attributesToIncrement.Bravery, attributesToIncrement.Charisma, attributesToIncrement.Constitution,
				attributesToIncrement.Coordination, attributesToIncrement.Endurance, attributesToIncrement.Intellect,
				attributesToIncrement.Quickness, attributesToIncrement.Strength);

			increasedAttributes.Awareness += cohortIncrement.Awareness;
			increasedAttributes.Bravery += cohortIncrement.Bravery;
			increasedAttributes.Charisma += cohortIncrement.Charisma;
			increasedAttributes.Constitution += cohortIncrement.Constitution;
			increasedAttributes.Coordination += cohortIncrement.Coordination;
			increasedAttributes.Endurance += cohortIncrement.Endurance;
			increasedAttributes.Intellect += cohortIncrement.Intellect;
			increasedAttributes.Quickness += cohortIncrement.Quickness;
			increasedAttributes.Strength += cohortIncrement.Strength;

			return increasedAttributes;
		}

		/// <summary>
		/// The divisor comes from the legion basis; a zero divisor makes the integer division throw
		/// DivideByZeroException.
		/// </summary>
		public IReadableLegionarySkillSet IncrementInitialSkills(IReadableLegionarySkillSet skillsToIncrement,
			int incrementDivisorForInitialSkills)
		{
			return IncrementSkills(skillsToIncrement, incrementDivisorForInitialSkills);
		}

		public IReadableLegionarySkillSet IncrementPotentialSkills(IReadableLegionarySkillSet skillsToIncrement)
		{
			return IncrementSkills(skillsToIncrement);
		}

		public ICenturySkillSet IncrementCenturyInitialSkills(ICenturySkillSet centurySkillsToIncrement,
			int incrementDivisorForInitialSkills)
		{
			return IncrementCenturySkills(centurySkillsToIncrement, incrementDivisorForInitialSkills);
		}

		public ICenturySkillSet IncrementCenturyPotentialSkills(ICenturySkillSet centurySkillsToIncrement)
		{
			return IncrementCenturySkills(centurySkillsToIncrement);
		}

		/// <summary>
		/// Integer division truncates toward zero: a modifier of 7 with a divisor of 2 adds 3, and
		/// -7 with a divisor of 2 adds -3. The default divisor of 1 adds the modifier in full.
		/// </summary>
		private IReadableLegionarySkillSet IncrementSkills(IReadableLegionarySkillSet skillsToIncrement,
			int incrementDivisor = 1)
		{
			ModifiableLegionarySkillSet increasedSkills = new ModifiableLegionarySkillSet(skillsToIncrement.Discipline,
				skillsToIncrement.Javelin, skillsToIncrement.Shield, skillsToIncrement.ShortSword);

			increasedSkills.Discipline += cohortIncrement.Discipline / incrementDivisor;
			increasedSkills.Javelin += cohortIncrement.Javelin / incrementDivisor;
			increasedSkills.Shield += cohortIncrement.Shield / incrementDivisor;
			increasedSkills.ShortSword += cohortIncrement.ShortSword / incrementDivisor;

			return increasedSkills;
		}

		/// <summary>
		/// The same truncation applies here; for example, an Artillery modifier of 5 with a divisor
		/// of 3 adds 1.
		/// </summary>
		private ICenturySkillSet IncrementCenturySkills(ICenturySkillSet centurySkillsToIncrement,
			int incrementDivisor = 1)
		{
			ModifiableCenturySkillSet increasedSkills = new ModifiableCenturySkillSet(centurySkillsToIncrement.Artillery,
				centurySkillsToIncrement.Engineering);

			increasedSkills.Artillery += cohortIncrement.Artillery / incrementDivisor;
			increasedSkills.Engineering += cohortIncrement.Engineering / incrementDivisor;

			return increasedSkills;
		}
	}
}
