/*
 * Contract for the building screen. It raises events when a production depiction finishes, when
 * the next turn is requested and when the production mode changes. In return it receives turn
 * data, stats, production totals, the dice roll, troop opinion, the quality quadrant, push
 * efficiency, the final outcome and last-turn warnings.
 */
using System;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Rng;

namespace Vellezo.Cent.CharacterSuperstructure.Building
{
    public interface IBuildingView
    {
        // Events ------------------------------------------------------------------------------------------------------

        event EventHandler ProductionDepictionCompleted;
        event EventHandler NextTurnRequested;
        /// <summary>
        /// The argument carries the quality and push flags that BuildingProducer.Produce reads.
        /// </summary>
        event EventHandler<ProductionMode> ProductionModeChanged;

        // Methods -----------------------------------------------------------------------------------------------------

        // Initialize
        void InitProductionTarget(int productionTarget);

        // Set data
        void DisplayWorkDetails(string description, string difficulty);
        void InitTurnMax(int turnMax);
        void DisplayTurn(int turn);
        void DisplayStats(BuildingStatSet stats);
        void DisplayProduction(Production production, MinMaxInt nextTurnProduction);
        void AllowInteraction(bool allowed);
        void AllowQualityProduction(bool allowed);

        // Roll out stage
        void PublishMaxProductionRoll(RollResult roll);
        void PublishTroopOpinionAlteration(int alterationXp);

        // Quality production
        void QualityEfficiencyQuadrantOne();
        void QualityEfficiencyQuadrantTwo();
        void QualityEfficiencyQuadrantThree();
        void QualityEfficiencyQuadrantFour();

        // Push
        void ShowRemainingFullEfficiencyPush(int remaining);
        /// <summary>
        /// Takes an efficiency factor such as BuildingProducer.PushEfficiency, which is 1 or more
        /// until the full-efficiency pushes run out.
        /// </summary>
        void ShowPushEfficiency(float efficiency);

        // After production end
        void DisplayFinalResult(BuildingOutcome finalResult);

        // Animations
        void WarnInsufficientProduction();
        void LastTurnSafe();
        void LastTurnRisky();
        void LastTurnImpossible();
    }
}
