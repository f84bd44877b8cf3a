/*
 * Bundles the seven inputs the Legionary constructor reads: name, trainable entity, stability
 * settings, valor, stress factory, equipment restriction and deeds broadcaster. It stores each one
 * as given and exposes it read-only. An initializer can therefore be built once and handed to the
 * constructor along with a CharacterInitializer.
 */
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.CharacterSuperstructure.Deeds;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
	public class LegionaryInitializer
	{
		private LegionaryName legionaryName;
		private TrainableEntity trainablePerson;
		private IStabilityConfiguration stabilitySettings;
		private ILevelableTrait valor;
		/// <summary>
		/// A factory rather than a Stress instance, because the Legionary constructor calls
		/// MakeStress to get its own stress tracker.
		/// </summary>
		private IStressFactory stressFactory;
		private IEqRestriction eqRestriction;
		/// <summary>
		/// The Legionary passes its deeds register to this broadcaster's ListenPerson.
		/// </summary>
		private IDeedsBroadcaster deedsBroadcaster;

		public LegionaryInitializer(
			LegionaryName legionaryName,
			TrainableEntity trainablePerson,
			IStabilityConfiguration stabilitySettings,
			ILevelableTrait valor,
			IStressFactory stressFactory,
			IEqRestriction eqRestriction,
			IDeedsBroadcaster deedsBroadcaster
		)
		{
			this.legionaryName = legionaryName;
			this.trainablePerson = trainablePerson;
			this.stabilitySettings = stabilitySettings;
			this.valor = valor;
			this.stressFactory = stressFactory;
			this.eqRestriction = eqRestriction;
			this.deedsBroadcaster = deedsBroadcaster;
		}

		public LegionaryName LegionaryName => legionaryName;
		public TrainableEntity TrainablePerson => trainablePerson;
		public IStabilityConfiguration StabilitySettings => stabilitySettings;
		public ILevelableTrait Valor => valor;
		public IStressFactory StressFactory => stressFactory;
		public IEqRestriction EqRestriction => eqRestriction;
		public IDeedsBroadcaster DeedsBroadcaster => deedsBroadcaster;
	}
}
