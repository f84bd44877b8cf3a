/*
 * Holds one ModifierHeadlineDisplay child per added modifier. The children are created from a
 * prefab and destroyed together on clear.
 */
using Vellezo.Cent.Combat.Modifiers;
using UnityEngine;

namespace Vellezo.Cent.Combat.UI
{
    public class ModifierHeadlineDisplaySet : MonoBehaviour
    {
        [SerializeField] private ModifierHeadlineDisplay headlineDisplayPrefab = null;

        public void AddModifier(ModifierPresentation modifierPresentation)
        {
            ModifierHeadlineDisplay headlineDisplay = Instantiate(headlineDisplayPrefab, transform);
            headlineDisplay.Populate(modifierPresentation);
        }

        public void ClearModifiers()
        {
            // Only active children are found, and Destroy takes effect at the end of the frame, so
            // the headlines remain until then.
            foreach (ModifierHeadlineDisplay headlineDisplay in GetComponentsInChildren<ModifierHeadlineDisplay>())
            {
                Destroy(headlineDisplay.gameObject);
            }
        }

        private void OnValidate()
        {
        }
    }
}
