/*
 * Two factories for Stress: one starts a tracker at zero, the other rebuilds one from a saved
 * StressRecord and clamps its value.
 */
namespace Vellezo.Cent.Characters.NonAbilities 
{
	public class StressFactory : IStressFactory 
	{
		public Stress MakeStress() => new Stress();
	}

	public class StressFactoryRecord : IStressFactory
	{
		private StressRecord record;

		public StressFactoryRecord(StressRecord record) => this.record = record;

		public Stress MakeStress() => new Stress(record.CurrentStress);
	}
}
