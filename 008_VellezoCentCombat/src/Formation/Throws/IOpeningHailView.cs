/*
 * Declares what the opening-hail logic needs from its screen: events for the player's initiative
 * choice, continues, detail requests and closing, and display calls for each step. The calls cover
 * loading both sides, initiative, throws, kills and closing.
 */
using System;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    /// <summary>
    /// Opening hail screen: initiative, throws and kills of both formations.
    /// </summary>
    public interface IOpeningHailView
    {
        /// <summary>
        /// The selection arrives in InitiativeSelectionEventArgs.
        /// </summary>
        event EventHandler<InitiativeSelectionEventArgs> InitiativeTypeSelected;
        event EventHandler ContinueRequested;
        event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened;
        event EventHandler Closed;

        void LoadParticipants(OpeningHailSituation playerSituation, OpeningHailSituation enemySituation);
        /// <summary>
        /// A single flag switches the display between act-in-advance and normal initiative.
        /// </summary>
        void ChangeInitiativeTypeDisplay(bool isActInAdvance);
        void CloseInitiativeTypeSelector();
        void ShowInitiativeModifiers(HailInitiativeProspect modifiers);
        /// <summary>
        /// Act-in-advance and normal initiative each have their own execution call taking the
        /// roll's RollResult.
        /// </summary>
        void ActInAdvanceExecution(RollResult result);
        void NormalInitiativeExecution(RollResult result);
        void StandardOpeningMessageDisplay();
        void DirectInitiativeDisplay(bool toPlayer);
        /// <summary>
        /// The flag tells the screen which side throws; ArrangeKills takes the same flag.
        /// </summary>
        void ArrangeThrowDirection(bool isPlayerThrowing);
        void ShowThrowModifiers(ModifierList modifiers);
        void ThrowExecution(ResultThrow result);
        void ArrangeKills(bool isPlayerThrowing);
        void ShowKillsModifiers(HailKillsProspect modifiers);
        void KillsExecution(ResultKills result);
        void AllowClose();
        void Close();
    }
}
