/*
 * Read-only attribute totals computed live. Each getter adds three parts: the assigned value, the
 * sum of that attribute over every selected bonus feature's modifiers, and the sum over every set
 * returned by the backstory retriever. Nothing is cached, so each read walks both collections and
 * reflects the current selections and assignment.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.CharacterSuperstructure.Creation.Backstory;
using Vellezo.Cent.CharacterSuperstructure.Creation.Features;
using System;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// Contains the total for all attributes based on the assigned attributes, the selected bonus features
    /// and the backstory modifiers. Read-only and implements <code>IAttributeSet</code> interface.
    /// </summary>
    public class TotalAttributeSet : IAttributeSet
    {
        /// <summary>
        /// These are kept as references, not copies, which is what makes the totals follow later
        /// changes.
        /// </summary>
        private IAttributeSet attributesAfterAssignment;
        private IBonusFeaturesReader bonusFeaturesSelected;

        public TotalAttributeSet(IAttributeSet attributesAfterAssignment, IBonusFeaturesReader bonusFeaturesSelected)
        {
            this.attributesAfterAssignment = attributesAfterAssignment;
            this.bonusFeaturesSelected = bonusFeaturesSelected;
            // A BackstoryModifiersRetrieverNull is installed as the default, so the getters have a
            // retriever to call before the owner assigns the real one.
            BackstoryModifiers = new BackstoryModifiersRetrieverNull();
        }

        /// <summary>
        /// For example, an assigned Awareness of 10, features giving +1 and +2, and one backstory
        /// set giving -1 yield 12. An empty feature or backstory collection adds 0. Enumerable.Sum
        /// is checked, so an int overflow inside a sum throws OverflowException.
        /// </summary>
        public int Awareness => attributesAfterAssignment.Awareness + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Awareness) + GetBackstoryAttributeModifier(bm => bm.Awareness);

        public int Bravery => attributesAfterAssignment.Bravery + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Bravery) + GetBackstoryAttributeModifier(bm => bm.Bravery);

        public int Charisma => attributesAfterAssignment.Charisma + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Charisma) + GetBackstoryAttributeModifier(bm => bm.Charisma);

        public int Constitution => attributesAfterAssignment.Constitution + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Constitution) + GetBackstoryAttributeModifier(bm => bm.Constitution);

        public int Coordination => attributesAfterAssignment.Coordination + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Coordination) + GetBackstoryAttributeModifier(bm => bm.Coordination);

        public int Endurance => attributesAfterAssignment.Endurance + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Endurance) + GetBackstoryAttributeModifier(bm => bm.Endurance);

        public int Intellect => attributesAfterAssignment.Intellect + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Intellect) + GetBackstoryAttributeModifier(bm => bm.Intellect);

        public int Quickness => attributesAfterAssignment.Quickness + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Quickness) + GetBackstoryAttributeModifier(bm => bm.Quickness);

        public int Strength => attributesAfterAssignment.Strength + bonusFeaturesSelected.BonusFeatures.Sum(bf => bf.Modifiers.Strength) + GetBackstoryAttributeModifier(bm => bm.Strength);

        /// <summary>
        /// Publicly replaceable; assigning null makes every attribute getter throw when it is read.
        /// </summary>
        public IBackstoryModifiersRetriever BackstoryModifiers { get; set; }

        /// <summary>
        /// Applies the selector to each backstory modifier set and sums the results, so one helper
        /// serves all nine attributes.
        /// </summary>
        private int GetBackstoryAttributeModifier(Func<ModifierSet, int> attributeRetriever)
        {
            return BackstoryModifiers.GetModifiers().Sum(bm => attributeRetriever(bm));
        }
    }
}
