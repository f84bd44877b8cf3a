/*
 * View for the lull phase. It raises events when the player picks recompact, encourage or an
 * individual encouragement, opens battalion details, asks to save or closes. It receives calls
 * that show rest, front, rotate, recompact and encourage outcomes for either side.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Combat.Formation.Battalions.Details;
using JetBrains.Annotations;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public interface ILullView
    {
        event EventHandler RecompactSelected;
        event EventHandler EncourageSelected;
        event EventHandler<IndividualEncouragementMark> IndividualEncourageSelected;
        /// <summary>
        /// This event carries no data, while IndividualEncourageSelected carries the chosen mark.
        /// OpenIndividualEncourageSelection supplies the candidates to pick from.
        /// </summary>
        event EventHandler IndividualEncourageRequested;
        event EventHandler<BattalionDetailsOpenedEventArgs> BattalionDetailsOpened;
        event EventHandler SaveRequested;
        event EventHandler Closed;

        [UsedImplicitly] void SetAllowClose(bool allow);
        [UsedImplicitly] void ActivateSave();
        void LoadParticipants(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation);
        void BisWarn();
        /// <summary>
        /// Receives the LullSelectableStep values the player may choose from.
        /// </summary>
        void PlayerSelectableActivate(ICollection<LullSelectableStep> availableSteps);
        void ShowRest();
        void ShowFront();
        [UsedImplicitly] void ShowRotatePlayer(RotateResult result);
        [UsedImplicitly] void ShowRotateEnemy(RotateResult result);
        /// <summary>
        /// The aborted variants take no result, unlike ShowRotatePlayer and ShowRotateEnemy.
        /// </summary>
        [UsedImplicitly] void ShowRotateAbortedPlayer();
        [UsedImplicitly] void ShowRotateAbortedEnemy();
        [UsedImplicitly] void ShowRecompactPlayer(RecompactResult result);
        void ShowEncouragePlayer(EncourageResult result);
        [UsedImplicitly] void ShowRecompactEnemy(RecompactResult result);
        void ShowEncourageEnemy(EncourageResult result);
        void OpenIndividualEncourageSelection(IEnumerable<IndividualEncouragementMark> candidates);
        void ShowEncourageIndividual(IndividualEncourageResult result);
    }
}
