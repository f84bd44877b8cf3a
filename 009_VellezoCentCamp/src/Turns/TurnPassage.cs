/*
 * Runs the end-of-turn sequence. PassTurn takes the change buffers once and applies the entity
 * steps with the turn that is ending. It pays if that turn is a pay turn, advances the counter,
 * resets camp flags and runs mini happenings with the new count, and only then flushes every
 * buffer.
 */
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Camp.Pay;
using Vellezo.Cent.Characters.Traits;
using System;


namespace Vellezo.Cent.Camp.Turns
{
    public class TurnPassage
    {
        TurnCount turnCount;
        TurnEntityModification entityModification;
        TurnCampModification campModification;
        RegularPay regularPay;


        /// <summary>
        /// Forwards subscriptions to TurnCount.LimitReached, so handlers run inside IncrementTurn,
        /// before the camp reset and the flush of the same PassTurn.
        /// </summary>
        public event EventHandler AllTurnsCompleted
        {
            add { turnCount.LimitReached += value; }
            remove { turnCount.LimitReached -= value; }
        }

        public int CurrentTurn { get { return turnCount.CurrentNumber; } }

        public int MaxTurns { get { return turnCount.MaxTurns; } }



        public TurnPassage(TurnCount turnCount, TurnEntityModification entityModification, TurnCampModification campModification, RegularPay regularPay)
        {
            this.turnCount = turnCount;
            this.entityModification = entityModification;
            this.campModification = campModification;
            this.regularPay = regularPay;
        }


        public void PassTurn(TrainingAccessor trainingAccessor, TraitSet traits)
        {
            var buffers = trainingAccessor.GetBuffersAccessor().GetBuffers();

            entityModification.StabilityStep(buffers, turnCount.CurrentNumber);
            entityModification.RestStep();
            entityModification.HealingStep();
            entityModification.CountersStep();
            entityModification.TrainingStep(buffers);
            entityModification.TraitInfluenceStep(traits, buffers, turnCount.CurrentNumber);

            // The pay check uses CurrentTurn before the increment, so it reads the turn being
            // closed; this also requires that the count is not already past the maximum.
            if (regularPay.IsPayTurn(turnCount.CurrentTurn))
            {
                regularPay.Pay();
            }
            
            turnCount.IncrementTurn();            

            campModification.ApplyTurnPassage();
            entityModification.MiniHappeningsStep(turnCount);
            buffers.FlushAll();
        }
    }
}
