/*
 * Gathers what every combat needs in one ICombatCommonSetup: five properties read through to the
 * wrapped CombatCommonSetup on each access, while the UI, turn processor factory and entity
 * accessor are stored directly.
 */
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Combat.Fighters.Effects;
using Vellezo.Cent.Combat.Performance;
using Vellezo.Cent.Combat.UI;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;

namespace Vellezo.Cent.Combat
{
	public class CombatSharedInitializer : ICombatCommonSetup
	{
		private CombatCommonSetup commonSettings;
		private ICombatUI combatUI;
		private TurnFighterProcessorFactory turnFighterProcessorFactory;
		private EntityAccessor entityAccessor;

		public CombatSharedInitializer(
			CombatCommonSetup commonSettings,
			ICombatUI combatUI,
			TurnFighterProcessorFactory turnFighterProcessorFactory,
			EntityAccessor entityAccessor)
		{
			this.commonSettings = commonSettings;
			this.combatUI = combatUI;
			this.turnFighterProcessorFactory = turnFighterProcessorFactory;
			this.entityAccessor = entityAccessor;
		}
		
		/// <summary>
		/// These pass-throughs dereference commonSettings on every read, so it must be non-null,
		/// and they reflect its current values rather than a snapshot.
		/// </summary>
		public IMainCombatConfiguration MainCombatSettings => commonSettings.MainCombatSettings;
		public IPerformanceConfiguration PerformanceSettings => commonSettings.PerformanceSettings;
		public StatInterpreterSet StatInterpreters => commonSettings.StatInterpreters;
		public IEffectDataRepositoryIndividual EffectRepositoryIndividual => commonSettings.EffectRepositoryIndividual;
		public IAttitude DefaultAttitude => commonSettings.DefaultAttitude;
		public ICombatUI CombatUI => combatUI;
		/// <summary>
		/// This factory builds each TurnFighterProcessor with fresh executors.
		/// </summary>
		public TurnFighterProcessorFactory TurnFighterProcessorFactory => turnFighterProcessorFactory;
		public EntityAccessor EntityAccessor => entityAccessor;
	}
}
