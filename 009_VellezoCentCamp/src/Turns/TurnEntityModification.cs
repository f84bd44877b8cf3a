/*
 * Wraps the per-character steps of a turn passage, each delegating to its own helper, while
 * TurnPassage decides their order. Stability and trait influence take the passing turn number and
 * run only every second turn; rest, healing, counters, training and mini happenings run every
 * time.
 */
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Happenings.Mini;
using Vellezo.Cent.Camp.Training;
using Vellezo.Cent.Characters.Traits;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnEntityModification
    {
        TurnStabilityApplier stabilityApplier;
        TurnRester rester;
        TurnHealer healer;
        TurnEntityCountApplier entityTurnCounter;
        TrainingCaller trainingCaller;
        TraitInfluenceCalculator traitInfluenceCalculator;
        ProcessMiniHappenings miniHappeningProcessor;


        public TurnEntityModification(TurnStabilityApplier stabilityApplier, TurnRester rester, TurnHealer healer, TurnEntityCountApplier entityTurnCounter, TrainingCaller trainingCaller, TraitInfluenceCalculator traitInfluenceCalculator, ProcessMiniHappenings miniHappeningProcessor)
        {
            this.trainingCaller = trainingCaller;
            this.entityTurnCounter = entityTurnCounter;
            this.traitInfluenceCalculator = traitInfluenceCalculator;

            this.stabilityApplier = stabilityApplier;
            this.rester = rester;
            this.healer = healer;
            this.miniHappeningProcessor = miniHappeningProcessor;
        }



        /// <summary>
        /// Runs when passingTurn + 1 is even, so on turns 1, 3, 5 and so on: turn 1 gives 2 % 2 = 0
        /// and applies, turn 2 gives 3 and skips.
        /// </summary>
        public void StabilityStep(TurnChangeBufferSet changeBuffers, int passingTurn)
        {
            if((passingTurn + 1) % 2 == 0)
            {
                stabilityApplier.Apply(changeBuffers);
            }            
        }

        public void RestStep()
        {
            rester.Rest();
        }

        public void HealingStep()
        {
            healer.Heal();
        }

        public void CountersStep()
        {
            entityTurnCounter.RegisterTurnPassage();
        }

        public void TrainingStep(TurnChangeBufferSet changeBuffers)
        {
            trainingCaller.Train(changeBuffers);
        }

        /// <summary>
        /// Same odd-turn rule as StabilityStep; the trait influence total is written to the troop
        /// opinion buffer rather than to any character directly.
        /// </summary>
        public void TraitInfluenceStep(TraitSet traits, TurnChangeBufferSet changeBuffers, int passingTurn)
        {
            if ((passingTurn + 1) % 2 == 0)
            {
                var influence = traitInfluenceCalculator.CalculateInfluence(traits);
                changeBuffers.BufferOpinions.AssignTroop(influence.Total());
            }
        }

        /// <summary>
        /// Receives the counter itself, which TurnPassage has already advanced before this step.
        /// </summary>
        public void MiniHappeningsStep(TurnCount turnCount)
        {
            miniHappeningProcessor.Process(turnCount);
        }
    }
}
