/*
 * Rolls a random attribute set and a random legionary skill set, drawing each value from its
 * matching range. Both methods fetch the shared generator from RandomLocator once and pass it to
 * RollRange for every value.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
	public class AbilityGenerationRoller
	{
		public IAttributeSet RollAttributes(IGenerationAbilitiesRange ranges)
		{
			IRandom rng = RandomLocator.RandomGenerator;
			// Arguments follow the constructor's alphabetical order, Awareness first and Strength
			// last, as CohortIncrementApplier also does; swapping two would mix up attributes.
			return new ModifiableAttributeSet(
				RollRange(rng, ranges.GetAwarenessRange()),
				RollRange(rng, ranges.GetBraveryRange()),
				RollRange(rng, ranges.GetCharismaRange()),
				RollRange(rng, ranges.GetConstitutionRange()),
				RollRange(rng, ranges.GetCoordinationRange()),
				RollRange(rng, ranges.GetEnduranceRange()),
				RollRange(rng, ranges.GetIntellectRange()),
				RollRange(rng, ranges.GetQuicknessRange()),
				RollRange(rng, ranges.GetStrengthRange()));
		}

		public IReadableLegionarySkillSet RollSkills(IGenerationAbilitiesRange ranges)
		{
			IRandom rng = RandomLocator.RandomGenerator;
			// Order is Discipline, Javelin, Shield, Sword, which matches how
			// ModifiableLegionarySkillSet is built elsewhere in this code.
			return new ModifiableLegionarySkillSet(
				RollRange(rng, ranges.GetDisciplineRange()),
				RollRange(rng, ranges.GetJavelinRange()),
				RollRange(rng, ranges.GetShieldRange()),
				RollRange(rng, ranges.GetSwordRange()));
		}

		private int RollRange(IRandom random, MinMaxInt range)
		{
			return random.RollInterval(range.Min, range.Max);
		}
	}
}
