/*
 * Four implementations of IHealthLossCause. Each supplies a cause string and a flag that tells
 * whether the string is a localization key or text to show as is. They differ only in where the
 * pair comes from: constructor arguments, a name memento taken from a character, a
 * LocalizableText's key, or a constant empty value.
 */
namespace Vellezo.Cent.Characters.NonAbilities.Info 
{
	public class HealthLossCause : IHealthLossCause 
	{
		private string causeIdentifier;
		private bool isLocalizationKey;

		public HealthLossCause(string causeIdentifier, bool isLocalizationKey) {
			this.causeIdentifier = causeIdentifier;
			this.isLocalizationKey = isLocalizationKey;
		}

		public string CauseIdentifier => causeIdentifier;

		public bool IsLocalizationKey => isLocalizationKey;
	}

	public class HealthLossCauseCharacter : IHealthLossCause
	{
		private SingleStringNameMemento causeNameContainer;

		public HealthLossCauseCharacter(ICharacterName characterName)
		{
			// The memento is created once, here, and both properties read from it afterwards.
			causeNameContainer = characterName.CreateMemento();
		}

		public string CauseIdentifier => causeNameContainer.NameIdentifier;

		public bool IsLocalizationKey => causeNameContainer.IsLocKey;
	}

	public class HealthLossCauseLocalizable : IHealthLossCause
	{
		private Localization.LocalizableText localizableText;

		public HealthLossCauseLocalizable(Localization.LocalizableText localizableText)
		{
			this.localizableText = localizableText;
		}

		public string CauseIdentifier => localizableText.LocalizationKey;

		/// <summary>
		/// Always true, because the identifier is the LocalizableText's key.
		/// </summary>
		public bool IsLocalizationKey => true;
	}

	public class HealthLossCauseNull : IHealthLossCause
	{
		/// <summary>
		/// Empty and not a key, so HealthLossCausePrinter returns an empty string for it.
		/// </summary>
		public string CauseIdentifier => string.Empty;

		public bool IsLocalizationKey => false;
	}
}
