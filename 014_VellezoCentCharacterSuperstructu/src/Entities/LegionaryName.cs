/*
 * Builds display names for a legionary from a localized praenomen and nomen plus an optional
 * nickname. A non-blank nickname replaces the praenomen, in quotes, in the full name, and replaces
 * the nomen in the simplified name.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
	public class LegionaryName : ICharacterName
	{
		private LocalizableText praenomen;
		private LocalizableText nomen;
		private string nickname;

		public LegionaryName(LocalizableText praenomen, LocalizableText nomen)
		{
			this.praenomen = praenomen;
			this.nomen = nomen;
			this.nickname = string.Empty;
		}

		public LocalizableText Praenomen => praenomen;
		public LocalizableText Nomen => nomen;

		public string Nickname
		{
			get
			{
				return nickname;
			}

			set
			{
				nickname = TextComposer.FirstCharToUpper(value);
			}
		}

		/// <summary>
		/// Example: with praenomen P and nomen N, setting the nickname to "fox" stores Fox, which
		/// gives "Fox" N. With a blank nickname the result is P N.
		/// </summary>
		public string GetCharacterName() => 
			(string.IsNullOrWhiteSpace(nickname) ? praenomen.GetLocalizedText() : this.QuoteNickname()) +
			" " +
			nomen.GetLocalizedText();

		public string GetSimplifiedName()
		{
			if (!string.IsNullOrWhiteSpace(nickname))
			{
				return nickname;
			}

			return nomen.GetLocalizedText();
		}

		public SingleStringNameMemento CreateMemento()
		{
			// The memento gets the full name as it is computed now, so a nickname set later does
			// not appear in it.
			return new SingleStringNameMemento(GetCharacterName(), false);
		}

		private string QuoteNickname() => $"\"{nickname}\"";
	}
}
