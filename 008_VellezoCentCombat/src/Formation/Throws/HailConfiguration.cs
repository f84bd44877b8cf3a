/*
 * Designer-tuned integer settings for javelin volleys, stored as a Unity ScriptableObject asset
 * and exposed read-only through IHailConfiguration properties. The battle setup hands this object
 * (as HailSettings) to HailHelpersFactory. The factory passes it to the hail modifier and damage
 * calculators, and passes its IndividualThrowSettings to the individual-throw performer. Every int
 * field stays zero until it is set in the asset's inspector.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailConfiguration : ScriptableObject, IHailConfiguration {

		[SerializeField] [Tooltip("Modifier applied to the formation whose Skill is higher than the other's when competing for the initiative")] 
		private int higherSkill = default;
		[SerializeField] [Tooltip("Modifier applied to the formation that has the Throw Initiative")] 
		private int throwInitiative = default;
		[SerializeField] [Tooltip("Modifier applied to the formation penalized for wrong timing")] 
		private int wrongTiming = default;
		[SerializeField] [Tooltip("Modifier applied to the formation whose aim has been spoiled")] 
		private int aimSpoiled = default;
		[SerializeField] [Tooltip("Modifier applied to the onTarget roll is the target formation is Loose")]
		private int looseTarget = default;
		[SerializeField] [Tooltip("Base difficulty to keep the volley on target")]
		private int onTargetDifficulty = default;
		[SerializeField] [Tooltip("Divisor applied to the leader's abilities to obtain the modifier for Act In Advance")]
		private int leaderAdvanceDivisor = default;

		[Header("Damage")]
		[SerializeField] [Tooltip("Multiplier applied to the Javelin Skill to calculate full damage")]
		private int fullDamageMultiplier = default;
		/// <summary>
		/// HailDamageCalculator divides by this with integer division on reduced hits, so zero here
		/// makes those hits throw DivideByZeroException; skill 7 with divisor 2 yields 3.
		/// </summary>
		[SerializeField] [Tooltip("Divisor applied to the Javelin Skill to calculate partial damage")]
		private int partialDamageDivisor = default;

		[Header("Individual")][SerializeField]
		[Tooltip("Settings to determine Formidable and Fiasco individual throws")]
		private IndividualThrowConfiguration individualThrowSettings = default;



		public int HigherSkill {
			get { return higherSkill; }
		}

		public int ThrowInitiative {
			get { return throwInitiative; }
		}

		public int WrongTiming {
			get { return wrongTiming; }
		}

		public int AimSpoiled {
			get { return aimSpoiled; }
		}

		public int LooseTarget {
			get { return looseTarget; }
		}

		public int OnTargetDifficulty {
			get { return onTargetDifficulty; }
		}

		public int LeaderAdvanceDivisor {
			get { return leaderAdvanceDivisor; }
		}

		public int FullDamageMultiplier {
			get { return fullDamageMultiplier; }
		}

		public int PartialDamageDivisor {
			get { return partialDamageDivisor; }
		}

		public IIndividualThrowConfiguration IndividualThrowSettings {
			get { return individualThrowSettings; }
		}

		/// <summary>
		/// Unity calls this in the editor when the asset loads or a field changes; it does no
		/// checking here.
		/// </summary>
		void OnValidate() {
		}
	}
}
