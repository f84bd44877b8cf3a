/*
 * Event payload for a character's KO, pairing the defeated character with the health-loss cause;
 * both values are set only by the constructor.
 */
using System;
using Vellezo.Cent.Characters.NonAbilities.Info;

namespace Vellezo.Cent.Characters {
	public class CharacterKoEventArgs : EventArgs {
		
		// ======= PROPERTIES ======
		public Character Defeated { get; private set; }
		public IHealthLossCause Cause { get; private set; }
		
		
		public CharacterKoEventArgs(Character defeated, IHealthLossCause cause) {
			Defeated = defeated;
			Cause = cause;
		}
	}
}
