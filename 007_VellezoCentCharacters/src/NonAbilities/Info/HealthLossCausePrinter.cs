/*
 * Turns a health loss cause into display text. A flagged identifier is localized through a new
 * LocalizableText; any other identifier is returned unchanged.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Info 
{
	public static class HealthLossCausePrinter 
	{
		public static string GetText(IHealthLossCause healthLossCause) 
		{
			if(healthLossCause.IsLocalizationKey) 
			{
				var localized = new Localization.LocalizableText(healthLossCause.CauseIdentifier);
				return localized.GetLocalizedText();
			}

			return healthLossCause.CauseIdentifier;
		}
	}
}
