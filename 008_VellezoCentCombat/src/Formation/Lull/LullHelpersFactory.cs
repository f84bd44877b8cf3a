/*
 * Creates the rotate, recompact and encourage calculators, each from its own section of the main
 * formation configuration; every call returns a new instance.
 */
namespace Vellezo.Cent.Combat.Formation.Lull
{
	public class LullHelpersFactory
	{
		private IMainFormationConfiguration mainSettings;


		public LullHelpersFactory(IMainFormationConfiguration mainSettings)
		{
			this.mainSettings = mainSettings;
		}


		public RotateCalculator MakeRotateCalculator()
		{
			return new RotateCalculator(mainSettings.RotateSettings);
		}


		public RecompactCalculator MakeRecompactCalculator()
		{
			return new RecompactCalculator(mainSettings.RecompactSettings);
		}


		public EncourageCalculator MakeEncourageCalculator()
		{
			return new EncourageCalculator(mainSettings.EncourageSettings);
		}
	}
}
