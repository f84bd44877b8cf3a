/*
 * Per-person row for the specialization screen. Id, name source, fatigue, stress tracker and
 * stress efficiency are fixed at construction, while the ignore flag, rank and specialization are
 * set afterwards.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.Camp.Training
{
	public class SpecializationDisplayData
	{
		private readonly long id;
		/// <summary>
		/// Fixed at construction, whereas Stress reads the tracker on each access, so the two can
		/// disagree once stress changes.
		/// </summary>
		private readonly float stressEfficiency;

		private readonly ICharacterName characterName;
		private readonly Fatigue fatigue;
		private readonly Characters.NonAbilities.Stress stressTracker;

		/// <summary>
		/// Rank and specialization remain null until a caller assigns them.
		/// </summary>
		private bool isIgnored;
		private IPrincipalisRank rank;
		private Specialization specialization;

		public SpecializationDisplayData(Character character, Characters.NonAbilities.Stress stressTracker, float stressEfficiency)
		{
			this.id = character.Id;
			this.characterName = character.CharacterNameContainer;
			this.fatigue = character.NonAbilityStats.Fatigue;
			this.stressTracker = stressTracker;
			this.stressEfficiency = stressEfficiency;
		}

		public long Id => id;
		/// <summary>
		/// Evaluated on every access rather than stored.
		/// </summary>
		public string Name => characterName.GetCharacterName();
		public float StressEfficiency => stressEfficiency;
		public int Stress => stressTracker.CurrentStress;
		public Fatigue Fatigue => fatigue;

		public bool IsIgnored
		{
			get => isIgnored;
			set => isIgnored = value;
		}

		public IPrincipalisRank Rank
		{
			get => rank;
			set => rank = value;
		}
		public Specialization Specialization
		{
			get => specialization;
			set => specialization = value;
		}
	}
}
