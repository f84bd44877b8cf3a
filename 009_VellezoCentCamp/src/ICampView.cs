/*
 * Contract for the camp screen. It raises events to resume, request the next turn, publish stat
 * changes, request the end of the camp and close. It exposes openers and sub-views for training,
 * summaries, inventory selection, activity status, trading, people creation, reckoning and
 * notices. It accepts the title, turn counters, transition reports, mini happening results and
 * activity info to display.
 */
using System;
using System.Collections.Generic;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Camp.Training.Reckoning;
using Vellezo.Cent.Camp.Reports;
using Vellezo.Cent.Camp.Turns;
using Vellezo.Cent.CharacterSuperstructure.Inventory.Selection;
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Notices;
using Vellezo.Cent.Camp.Trading;

namespace Vellezo.Cent.Camp {
    public interface ICampView {
        event EventHandler Resumed;

        event EventHandler NextTurnRequested;

        event EventHandler StatChangesPublished;

        event EventHandler EndCampRequested;

        event EventHandler Closed;

        ISubViewOpenerTrainingMain OpenerTraining { get; }

        ISubViewOpenerSummaries OpenerSummaries { get; }

        ISubViewOpenerInventorySelection OpenerInventorySelection { get; }

        ISubViewOpenerActivitiesStatus OpenerActivityStatus { get; }

        ISubViewOpenerTrading OpenerTrading { get; }

        IPeopleCreationViewOpener PeopleCreationLauncher { get; }

        IActivitiesReckoningView ViewReckoningPrefab { get; }

        IInteractableNoticeGroup InteractableNotices { get; }

        IWarningNoticeGroup WarningNotices { get; }

        IReinforcementPublisher ReinforcementPublisher { get; }

        void SetTitle( string partTitle );

        /// <summary>
        /// InitTurns takes both the current and the maximum turn, while RefreshTurn later takes
        /// only the current one.
        /// </summary>
        void InitTurns( int currentTurn, int maxTurn );

        void RefreshTurn( int currentTurn );

        void StartTurnTransition();

        void EndTurnTransition();

        void SetNextTurnAllowed( NextTurnAllowed nextTurnAllowedStatus );

        void PublishStatChanges( TurnTransitionReport turnTransitionReport );

        void PublishMiniHappenings( 
            IReadOnlyCollection<MiniHappeningOutput> output );

        void PublishActivities( ActivitiesDisplayInfo activitiesInfo );

        void ArrangeTurnsFinished();

        /// <summary>
        /// Returns a reckoning view instance, separate from the one exposed by ViewReckoningPrefab.
        /// </summary>
        IActivitiesReckoningView OpenActivitiesReckoning();
    }
}
