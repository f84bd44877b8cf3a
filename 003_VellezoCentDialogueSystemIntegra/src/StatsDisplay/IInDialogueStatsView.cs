/*
 * Declares what a presenter can tell the in-dialogue stats panel and what it hears back. The three
 * selection events report the user's choice. The Display, Deactivate and Hide methods fill or
 * clear each section for that choice, and DisplayCharacterNotFound covers a selection with no
 * data.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Levelable;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay
{
    /// <summary>
    /// The in-dialogue stats panel: a selection of player, century or legionary, and the stats of
    /// the one selected.
    /// </summary>
    public interface IInDialogueStatsView
    {
        event EventHandler PlayerSelected;
        event EventHandler CenturySelected;
        /// <summary>
        /// Unlike the other two selections, this one carries a long value with the event.
        /// </summary>
        event EventHandler<long> LegionarySelected;

        void CreateSelectableLegionaries(IEnumerable<CharacterLabelData> legionaries);
        void SetToStartSelection();
        void DisplayAttributes(IAttributeSetLevelable attributesFull, IAttributeSet attributesEffective);
        void DisplayLegionarySkills(ISkillSetLevelable skills);
        void DisplayCenturySkills(ISkillSetLevelable skills, ICenturySkillSetLevelable centurySpecificSkills);
        void DisplayThrowDefense(int throwDefense);
        void DisplayMorale(Morale morale);
        void DisplayFatigue(Fatigue fatigue);
        void DisplayHealth(IHealth health);
        void DeactivateHealth();
        /// <summary>
        /// Full reputation, valor only and hidden are three alternative states of the reputation
        /// section.
        /// </summary>
        void DisplayFullReputation(TraitSet traits, OpinionSet opinions);
        void DisplayValorOnly(ILevelableWrapper valor);
        void HideReputation();
        void DisplayCharacterNotFound();
        void RefreshCurrentSelection();
    }
}
