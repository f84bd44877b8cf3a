/*
 * Rebuilds a Fatigue from a saved record, passing its raw current and long-term values to the
 * restoring constructor, which raises no events.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using Vellezo.Cent.Characters.Attributes;

	public class FatigueFactoryRecord : IFatigueFactory
	{
		private IFatigueConfiguration settings;
		private FatigueRecord record;

		public FatigueFactoryRecord(IFatigueConfiguration settings, FatigueRecord record)
		{
			this.settings = settings;
			this.record = record;
		}

		public Fatigue MakeFatigue(IAttributeSet effectiveAttributes)
		{
			return new Fatigue(this.settings, effectiveAttributes, this.record.PureCurrentFatigue, this.record.PureLongTermFatigue);
		}
	}
}
