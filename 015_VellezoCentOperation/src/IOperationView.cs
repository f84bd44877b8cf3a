/*
 * Declares what the Operation controller drives during the Operation phase: events for continuing,
 * resuming and closing, the notice groups and sub-view openers it hands work to, and commands to
 * set the title, gate the next-step control and hide the view.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.Notices;

using System;

namespace Vellezo.Cent.Operation
{
    /// <summary>
    /// Describes a generic view for when the player is on Operation Phase.
    /// </summary>
    public interface IOperationView
    {
        event EventHandler ContinueRequested;
        event EventHandler Resumed;
        event EventHandler Closed;

        IInteractableNoticeGroup InteractableNotices { get; }
        IWarningNoticeGroup WarningNotices { get; }
        IReinforcementPublisher ReinforcementPublisher { get; }
        ISubViewOpenerSummaries OpenerSummaries { get; }
        ISubViewOpenerInventorySelection OpenerInventorySelection { get; }
        IPeopleCreationViewOpener PeopleCreationLauncher { get; }

        void SetTitle(string partTitle);
        /// <summary>
        /// Takes the status built by OperationModel.CheckNextStepAllowed; OperationView passes it
        /// to its next-step button, which is interactable only when the status allows it.
        /// </summary>
        void SetNextStepAllowed(NextStepAllowed nextStepAllowedStatus);
        void Hide();
    }
}
