/*
 * Immutable pair of strings for the headline of a modifier total: a title and an already formatted
 * value, both set once in the constructor.
 */
using UnityEngine;

namespace Vellezo.Cent.Combat.Modifiers
{
    public class ModifierHeadlinePresentation
    {
        readonly string totalModifierTitle;
        readonly string totalModifierValue;

        public ModifierHeadlinePresentation(string totalModifierTitle, string totalModifierValue)
        {
            this.totalModifierTitle = totalModifierTitle;
            this.totalModifierValue = totalModifierValue;
        }

        public string TotalModifierTitle => totalModifierTitle;
        public string TotalModifierValue => totalModifierValue;
    }
}
