/*
 * Running tally of one volley's damage and kills: damage grows only through IncrementDamage, which
 * raises DamageAdded for each hit, while callers set Kills directly.
 */
using System;
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Engagement;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.CharacterSuperstructure;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Common.Rng;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws {


	public class HailDamage {
		private int damage;
		public int Damage {
			get { return damage; }
		}

		private int kills;
		public int Kills {
			get { return kills; }
			set { kills = value; }
		}

		public event EventHandler<int> DamageAdded;

		public HailDamage ()
		{
			damage = 0;
			kills = 0;
		}

		/// <summary>
		/// The event carries the increment, not the new total; negative values are accepted and
		/// lower the total.
		/// </summary>
		public void IncrementDamage(int increment) {
			damage += increment;
			DamageAdded?.Invoke (this, increment);
		}
	}
}
