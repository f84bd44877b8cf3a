/*
 * Name backed by a single localizable text. The simplified name is the same as the full name, and
 * the memento stores the localization key, flagged as a key, rather than the resolved text.
 */
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Characters {
    public class CharacterName : ICharacterName {
        private LocalizableText charName;


        public CharacterName(LocalizableText charName) {
            this.charName = charName;
        }

        public string GetCharacterName() => charName.GetLocalizedText();

        public string GetSimplifiedName() => GetCharacterName();

        public SingleStringNameMemento CreateMemento() {
            return new SingleStringNameMemento(charName.LocalizationKey, true);
        }


    }
}
