/*
 * Sets out the foraging screen as a two-way contract. The view raises events for the player's
 * choices: distance, risk and disposition by short id, and centurion presence as a bool. It also
 * raises events for resuming, next-turn, supplies-depiction completion and ambush launch requests.
 * The other side pushes state in through Init methods at setup and through Display, Show and Set
 * methods as turns go by. It also exposes a reinforcement publisher and a summaries opener for
 * sub-screens.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// View of a foraging mission.
    /// </summary>
    public interface IForagingView
    {
        event EventHandler Resumed;
        /// <summary>
        /// The short payload has the same type as IForagingSelectionElem.Id, shared by distance,
        /// risk and disposition options.
        /// </summary>
        event EventHandler<short> DistanceSelected;
        event EventHandler<short> RiskSelected;
        event EventHandler<short> DispositionSelected;
        event EventHandler<bool> CenturionPresenceChanged;
        event EventHandler NextTurnRequested;
        event EventHandler SuppliesDepictionCompleted;
        event EventHandler AmbushLaunchRequested;

        IReinforcementPublisher ReinforcementPublisher { get; }
        ISubViewOpenerSummaries OpenerSummaries { get; }

        void InitSelectables(ForagingSelectableGroup distances, ForagingSelectableGroup risks, ForagingSelectableGroup dispositions);
        void InitCenturionPresence(bool isPresent);
        void InitMaxTarget(int maxSuppliesTarget);
        void InitTurnMax(int turnMax);
        void InitDiscontent(DiscontentMeter discontentMeter);
        void DisplayMissionDetails(string description, string coefficientDescrSupplies, string coefficientDescrAmbush);
        void DisplayTurn(int turn);
        void DisplaySupplies(IGatheredSupplies currentSupplies);
        void ShowAmbushLauncher();
        void SetSufficientSupplies();
        void ShowTurnConsequence(ForagingTurnConsequence consequence);
        void ShowIndividualFind(IndividualFindResult individualFindResult);
        void AllowInteraction(bool allowed);
        void DisplayReinforcementDenied(bool display);
        void DisplayFinalResult(ForagingOutcome finalResult);
    }
}
