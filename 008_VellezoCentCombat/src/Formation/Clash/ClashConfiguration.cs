/*
 * Holds the clash tuning numbers as a Unity ScriptableObject asset and exposes them read-only
 * through IClashConfiguration. The values are set in the inspector, and each public property
 * returns its field unchanged. ClashRoller reads the two repetition counts to decide how many dice
 * to roll. CohesionDamageCalculator reads MomentumDamage and AdvantageBaseDamage to turn clash
 * outcomes into Cohesion damage. Any field left unset in the asset reads as zero.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Clash
{
	public class ClashConfiguration : ScriptableObject, IClashConfiguration
	{
		/// <summary>
		/// ClashRoller rolls this many Momentum dice, plus one when extra momentum is granted. For
		/// example, 3 gives 3 rolls, or 4 with the extra. At 0, only the extra roll can happen.
		/// </summary>
		[SerializeField]
		private int momentumRepetitions;

		/// <summary>
		/// This is the Advantage counterpart of momentumRepetitions, and Fury adds one roll instead
		/// of extra momentum. With 2 set, a Fury clash rolls 3 dice.
		/// </summary>
		[SerializeField]
		private int advantageRepetitions;

		/// <summary>
		/// CohesionDamageCalculator.MomentumDamage multiplies the momentum gained by this value.
		/// For example, 3 momentum at 2 per point gives 6 damage.
		/// </summary>
		[SerializeField]
		private int momentumDamage;

		/// <summary>
		/// This is the starting per-success Advantage damage. Front-low and danger increments and
		/// the determination increment are added to it before the commitment, hesitation and
		/// no-front multipliers scale it and the result is floored.
		/// </summary>
		[SerializeField]
		private int advantageBaseDamage;

		[SerializeField]
		[Tooltip("The minimum sum of both commitment for a Clash to happen")]
		private int minimumCommitmentSum;

		[Header("Modifiers")]

		[SerializeField]
		[Tooltip("The base difficulty modifier of Advantage")]
		private int advantageBaseModifier;

		[SerializeField]
		private int momentumSuperiorityBonus;

		[SerializeField]
		private int flankedInitiativeModifier;

		[SerializeField]
		[Tooltip("Divides the leader's Abilities for the Modifier to the Initiative")]
		private int leaderAbilitiesInitiativeDivisor;

		[SerializeField]
		private int disciplineDivisor;

		[SerializeField]
		private int combatSkillDivisor;

		[SerializeField]
		private int impactStrengthDivisor;

		[SerializeField]
		private int impactConstitutionDivisor;

		[SerializeField]
		private int shieldPushStrConDivisor;

		[SerializeField]
		private int shieldPushDepthDivisor;

		[Header("Loose divisor modifiers")]

		[SerializeField]
		[Tooltip("When a formation is Loose, the Discipline Divisor is changed by this value")]
		private int looseDisciplineDivisorChange;

		[SerializeField]
		[Tooltip("When a formation is Loose, the Combat Skill Divisor is changed by this value")]
		private int looseCombatSkillDivisorChange;

		public int MomentumRepetitions { get { return momentumRepetitions; } }

		public int AdvantageRepetitions { get { return advantageRepetitions; } }

		public int MomentumDamage { get { return momentumDamage; } }

		public int AdvantageBaseDamage { get { return advantageBaseDamage; } }

		public int AdvantageBaseModifier { get { return advantageBaseModifier; } }

		public int MomentumSuperiorityBonus { get { return momentumSuperiorityBonus; } }

		public int FlankedInitiativeModifier { get { return flankedInitiativeModifier; } }

		public int LeaderAbilitiesInitiativeDivisor { get { return leaderAbilitiesInitiativeDivisor; } }

		public int DisciplineDivisor { get { return disciplineDivisor; } }

		public int CombatSkillDivisor { get { return combatSkillDivisor; } }

		public int ImpactStrengthDivisor { get { return impactStrengthDivisor; } }

		public int ImpactConstitutionDivisor { get { return impactConstitutionDivisor; } }

		public int ShieldPushStrConDivisor { get { return shieldPushStrConDivisor; } }

		public int ShieldPushDepthDivisor { get { return shieldPushDepthDivisor; } }


		public int MinimumCommitmentSum { get { return minimumCommitmentSum; } }

		public int LooseDisciplineDivisorChange { get { return looseDisciplineDivisorChange; } }

		public int LooseCombatSkillDivisorChange { get { return looseCombatSkillDivisorChange; } }

		private void OnValidate()
		{
		}
	}
}
