/*
 * Contract for the backstory choice screen. It raises events carrying a backstory id when details
 * are requested or a backstory is picked. It accepts backstory entries, availability of the
 * soldier option, the current selection, and refreshed attributes and skills.
 */
using System;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Skills;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Backstory
{
    public interface IBackstorySelectionView
    {
        event EventHandler<string> DetailsRequested;
        event EventHandler DetailsCancelled;
        event EventHandler<string> BackstoryPicked;

        ICreationNavigator Navigator { get; }

        void Close();
        void Open();
        /// <summary>
        /// Takes the action to run if closing is confirmed.
        /// </summary>
        void AskConfirmClose(System.Action closeAction);
        void InitializeBackstoryDirect(string id, string backstoryName);
        void InitializeBackstorySoldier(string id, string backstoryName);
        void RefreshBackstorySoldierAvailable(bool isAvailable);
        void RefreshAttributes(IAttributeSet attributes);
        void RefreshSkills(IReadableLegionarySkillSet skills, IReadableLegionarySkillSet potentialSkills);
        void SetBackstorySelected(string id);
        void ShowBackstoryDetails(BackstoryForDisplay backstory);
        void HideBackstoryDetails();
    }
}
