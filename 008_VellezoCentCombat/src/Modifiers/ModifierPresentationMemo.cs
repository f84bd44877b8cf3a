/*
 * Unity component that keeps a ModifierPresentation on a GameObject, exposed through a plain read
 * and write property.
 */
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers {

    public class ModifierPresentationMemo : MonoBehaviour {

        private ModifierPresentation modifierPresentation;

        public ModifierPresentation ModifierPresentation {
            get {
                return modifierPresentation;
            }
            set {
                modifierPresentation = value;
            }
        }
    }
}
