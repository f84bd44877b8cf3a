/*
 * Builds a fresh Fatigue with zero fatigue, sharing one configuration across every instance it
 * makes.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using Vellezo.Cent.Characters.Attributes;

	public class FatigueFactory : IFatigueFactory
	{
		private IFatigueConfiguration settings;

		public FatigueFactory(IFatigueConfiguration settings)
		{
			this.settings = settings;
		}

		public Fatigue MakeFatigue(IAttributeSet effectiveAttributes)
		{
			return new Fatigue(this.settings, effectiveAttributes);
		}
	}
}
