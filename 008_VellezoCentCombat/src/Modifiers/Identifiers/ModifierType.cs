/*
 * A modifier identifier wrapping a string id; only subclasses can create one, and it converts
 * implicitly to that string.
 */
namespace Vellezo.Cent.Combat.Modifiers.Identifiers {

    public class ModifierType {

        protected readonly string id;

        protected ModifierType(string id) {
            this.id = id;
        }

        public override string ToString() {
            return id;
        }

        public static implicit operator string(ModifierType modifierType) {
            return modifierType.id;
        }
    }

}
