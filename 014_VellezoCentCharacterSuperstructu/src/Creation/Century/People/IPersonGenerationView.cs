/*
 * Screen for generating a person by assigning thirteen abilities to tiers, each ability through
 * its own IAbilityToTierSelector. The view raises events for reverting, confirming a tier
 * assignment, hiding the selectors, choosing advice and requesting generation. The caller drives
 * the view back through setters. SetNewTierDisplay gives the current tier's instructions and
 * allowed picks, ChangeConfirmActivation turns confirming on or off, and DisplayFinalAbilities
 * shows the finished levelable sets.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{

    public interface IPersonGenerationView
    {
        event EventHandler RevertAllRequested;
        event EventHandler TierAssignmentConfirmed;
        event EventHandler SelectorsHidden;
        event EventHandler AdviceSelected;

        event EventHandler GenerationRequested;

        IAbilityToTierSelector SelectorAwareness { get; }

        IAbilityToTierSelector SelectorBravery { get; }

        IAbilityToTierSelector SelectorCharisma { get; }

        IAbilityToTierSelector SelectorConstitution { get; }

        IAbilityToTierSelector SelectorCoordination { get; }

        IAbilityToTierSelector SelectorDiscipline { get; }

        IAbilityToTierSelector SelectorEndurance { get; }

        IAbilityToTierSelector SelectorIntellect { get; }

        IAbilityToTierSelector SelectorJavelin { get; }

        IAbilityToTierSelector SelectorQuickness { get; }

        IAbilityToTierSelector SelectorShield { get; }

        IAbilityToTierSelector SelectorStrength { get; }

        IAbilityToTierSelector SelectorSword { get; }

        /// <summary>
        /// Takes the IPrincipalisRank the person is generated for, the same argument type
        /// IAppointView.InitForRank receives.
        /// </summary>
        void InitCreationType(IPrincipalisRank rank);

        void SetAdviceEligile(bool isEligible);

        void DisplayAdviceConsequence(AdviceConsequence adviceConsequence);

        /// <summary>
        /// Receives the score together with its allowed maximum, so the view can show the score
        /// against its cap.
        /// </summary>
        void SetNurturingScore(int score, int maxScoreAllowed);

        void HideSelectors();

        void ShowSelectors();

        /// <summary>
        /// Attributes and skills are shown from the same AbilitySelectionProjectionSet type,
        /// through separate calls.
        /// </summary>
        void DisplayAttributes(AbilitySelectionProjectionSet abilitySelectionProjections);

        void DisplaySkills(AbilitySelectionProjectionSet abilitySelectionProjections);

        void SetNewTierDisplay(string instructions, int picksAllowed);

        void ChangeConfirmActivation(bool activate);

        void FinalGenerationAvailable();

        void DisplayFinalAbilities(IAttributeSetLevelable levelableAttributes, ISkillSetLevelable levelableSkills);
    }

}
