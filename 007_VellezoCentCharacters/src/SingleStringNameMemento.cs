/*
 * Snapshot of a name as one string plus a flag telling whether that string is a localization key.
 * CharacterName always sets the flag to true.
 */
namespace Vellezo.Cent.Characters {
    public class SingleStringNameMemento {

        private string nameIdentifier;

        private bool isLocKey;

        public SingleStringNameMemento(string nameIdentifier, bool isLocKey) {
            this.nameIdentifier = nameIdentifier;
            this.isLocKey = isLocKey;
        }

        public string NameIdentifier => nameIdentifier;

        public bool IsLocKey => isLocKey;
    }
}
