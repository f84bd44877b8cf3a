/*
 * Decides whether a volley hits for reduced damage, then turns the throw skill into a damage
 * figure using the hail settings' multiplier and divisor.
 */
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.CharacterSuperstructure;

namespace Vellezo.Cent.Combat.Formation.Throws {
	public class HailDamageCalculator  {

		private readonly IHailConfiguration settings;

		public HailDamageCalculator (IHailConfiguration settings) {
			this.settings = settings;
		}

		/// <summary>
		/// A tie counts as reduced: skill 10 plus thrower high ground 2 minus defender high ground
		/// 0 is 12, and 12 &lt;= defense 12 gives true.
		/// </summary>
		public bool IsReducedDamage(int throwSkill, int throwerHighGround, int defenderHighGround, int throwDefense) {
			return throwSkill + throwerHighGround - defenderHighGround <= throwDefense;
		}

		/// <summary>
		/// With multiplier 3 and divisor 4, skill 10 gives 30 on a full hit and 10 / 4 = 2 on a
		/// reduced one.
		/// </summary>
		public int Damage(int throwSkill, bool isReducedDamage) {
			if (isReducedDamage) {
				return throwSkill / settings.PartialDamageDivisor;
			} else {
				return throwSkill * settings.FullDamageMultiplier;
			}
		}
	}
}
