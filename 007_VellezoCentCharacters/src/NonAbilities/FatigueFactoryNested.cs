/*
 * Builds a Fatigue for new attributes and seeds it from a parent Fatigue through FatigueCopier, so
 * the long-term part is rescaled to the new level size.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
	using Vellezo.Cent.Characters.Attributes;

	public class FatigueFactoryNested : IFatigueFactory
	{
		private Fatigue parentFatigue;
		private IFatigueConfiguration settings;

		public FatigueFactoryNested(Fatigue parentFatigue, IFatigueConfiguration settings)
		{
			this.settings = settings;
			this.parentFatigue = parentFatigue;
		}

		public Fatigue MakeFatigue(IAttributeSet effectiveAttributes)
		{
			var fatigue = new Fatigue(this.settings, effectiveAttributes);
			FatigueCopier.CopyFatigue(this.parentFatigue, fatigue);
			return fatigue;
		}
	}
}
