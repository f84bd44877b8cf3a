/*
 * Wraps a playable Character together with the legionary-only state taken from a
 * LegionaryInitializer: name, trainable stats, morale stability, valor, stress, previous
 * principalis ranks and a deeds register. The constructor builds the character from the trainable
 * entity. It then wires the inventory restriction, the stress reader for fatigue, and a monitor
 * that links health to constitution. It also subscribes to the character's health Ko event, so
 * KoCause holds the most recently reported cause.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
	public class Legionary
	{
		private readonly LegionaryName legionaryName;
		private readonly Character character;
		private readonly TrainableEntity trainablePerson;
		private readonly HealthConstitutionMonitor healthConstitutionMonitor;
		private readonly Stress stressTracker;
		private readonly Stability moraleStability;
		private readonly ILevelableTrait valor;
		private readonly PreviousRankSet previousPrincipalisRanks;
		private readonly DeedsRegister deeds;
		/// <summary>
		/// Starts as a HealthLossCauseNull, so KoCause has a value before any knockout. Health_Ko
		/// replaces it.
		/// </summary>
		private Characters.NonAbilities.Info.IHealthLossCause koCause;

		public Legionary(LegionaryInitializer legionaryInitializer, CharacterInitializer characterInitializer)
		{
			legionaryName = legionaryInitializer.LegionaryName;
			trainablePerson = legionaryInitializer.TrainablePerson;
			moraleStability = new Stability(legionaryInitializer.StabilitySettings);
			valor = legionaryInitializer.Valor;
			// The character is built with the same trainable entity that TrainablePerson exposes.
			var characterBuilder = new PlayableCharacterBuilder(trainablePerson);
			character = characterBuilder.MakeCharacter(legionaryName, characterInitializer);
			character.Inventory.SetRestriction(legionaryInitializer.EqRestriction);
			// Stress is created here because the next line hands it to fatigue as its stress
			// reader.
			stressTracker = legionaryInitializer.StressFactory.MakeStress();
			character.NonAbilityStats.Fatigue.SetStressReader(stressTracker);
			healthConstitutionMonitor = new HealthConstitutionMonitor(
				character.NonAbilityStats.Health,
				trainablePerson.Attributes.LevelableConstitution
			);

			previousPrincipalisRanks = new PreviousRankSet();
			deeds = new DeedsRegister();
			// Registers this legionary's own register with the broadcaster, and WoundedEnemies and
			// Decorations read from that register.
			legionaryInitializer.DeedsBroadcaster.ListenPerson(deeds);
			koCause = new Characters.NonAbilities.Info.HealthLossCauseNull();
			// Subscribed last, after every field is set. The handler only stores the cause it
			// receives.
			character.NonAbilityStats.Health.Ko += this.Health_Ko;
		}

		public LegionaryName LegionaryName => legionaryName;
		public Character ContainedCharacter => character;
		public TrainableEntity TrainablePerson => trainablePerson;
		public Stress StressTracker => stressTracker;
		public Stability MoraleStability => moraleStability;
		public ILevelableTrait Valor => valor;
		public PreviousRankSet PreviousPrincipalisRanks => previousPrincipalisRanks;
		public WoundedEnemiesRegister WoundedEnemies => deeds.WoundedEnemies;
		public DecorationCase Decorations => deeds.Decorations;
		public Characters.NonAbilities.Info.IHealthLossCause KoCause => koCause;

		private void Health_Ko(object sender, Characters.NonAbilities.Info.IHealthLossCause koCause)
		{
			this.koCause = koCause;
		}
	}
}
