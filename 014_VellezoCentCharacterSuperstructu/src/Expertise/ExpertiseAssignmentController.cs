/*
 * Connects an expertise assignment view to its model by pairing each ability adjuster in the view
 * with one allocation in the model. Adjuster clicks and hovers become allocation calls, and
 * allocation events become button states and displayed values. The base class wires the five
 * shared abilities, and the player subclass wires three more. All allocations draw on the model's
 * one expertise tracker, so a change to one ability can change what the others may do. Closing
 * goes through the view: a close request may ask for confirmation, and the Closed event finalizes
 * the model and raises Finished.
 */
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Expertise
{
    public abstract class ExpertiseAssignmentController
    {
        private IExpertiseAssignmentView view;
        private ExpertiseAssignmentModel model;

        /// <summary>
        /// Raised after the model has written its allocations into the entity's levels and tracker,
        /// once the view reports it has closed.
        /// </summary>
        public event EventHandler Finished;

        /// <summary>
        /// Listeners are attached before VerifyPermissible runs, because VerifyPermissible only
        /// raises the permission events; without the subscriptions already in place the adjusters
        /// would never receive their starting button states.
        /// </summary>
        protected ExpertiseAssignmentController(IExpertiseAssignmentView eaView, ExpertiseAssignmentModel eaModel)
        {
            view = eaView;
            model = eaModel;

            ListenAbilityAdjuster(view.AdjusterSword, model.AllocationSword);
            ListenAbilityAdjuster(view.AdjusterShield, model.AllocationShield);
            ListenAbilityAdjuster(view.AdjusterJavelin, model.AllocationJavelin);
            ListenAbilityAdjuster(view.AdjusterDiscipline, model.AllocationDiscipline);
            ListenAbilityAdjuster(view.AdjusterBravery, model.AllocationBravery);

            ListenModelChanges(model.AllocationSword, view.AdjusterSword);
            ListenModelChanges(model.AllocationShield, view.AdjusterShield);
            ListenModelChanges(model.AllocationJavelin, view.AdjusterJavelin);
            ListenModelChanges(model.AllocationDiscipline, view.AdjusterDiscipline);
            ListenModelChanges(model.AllocationBravery, view.AdjusterBravery);

            VerifyPermissible(model.AllocationSword);
            VerifyPermissible(model.AllocationShield);
            VerifyPermissible(model.AllocationJavelin);
            VerifyPermissible(model.AllocationDiscipline);
            VerifyPermissible(model.AllocationBravery);

            view.CloseRequested += View_CloseRequested;
            view.Closed += View_Closed;

            DisplayAbility(model.AllocationSword, view.AdjusterSword);
            DisplayAbility(model.AllocationShield, view.AdjusterShield);
            DisplayAbility(model.AllocationJavelin, view.AdjusterJavelin);
            DisplayAbility(model.AllocationDiscipline, view.AdjusterDiscipline);
            DisplayAbility(model.AllocationBravery, view.AdjusterBravery);
            DisplayRemainingPoints();
            DisplayLastReward();
        }

        /// <summary>
        /// Each lambda captures its own allocation, so one handler serves every ability. Hovering
        /// only shows the cost of the next increase, whether or not it is affordable.
        /// </summary>
        protected void ListenAbilityAdjuster(IExpertiseAbilityAdjustement adjuster, ExpertiseAbilityAllocation allocation)
        {
            adjuster.Increasing += (sender, e) => Adjuster_IncreaseRequested(allocation);
            adjuster.Decreasing += (sender, e) => Adjuster_DecreaseRequested(allocation);
            adjuster.Hovered += (sender, e) => Adjuster_CostRequested(allocation);
        }

        /// <summary>
        /// The boolean carried by each permission event is passed unchanged to the matching
        /// adjuster's button. The model subscribed to AllocationChanged in its own constructor,
        /// before this runs, so its handler re-raises the permission events for every ability
        /// before Allocation_Changed refreshes the display.
        /// </summary>
        protected void ListenModelChanges(ExpertiseAbilityAllocation allocation, IExpertiseAbilityAdjustement adjuster)
        {
            allocation.AllocationChanged += (sender, e) => Allocation_Changed(allocation, adjuster);
            allocation.IncrementabilityChanged += (sender, e) => Incrementability_Changed(e, adjuster);
            allocation.DecrementabilityChanged += (sender, e) => Decrementability_Changed(e, adjuster);
        }

        protected void DisplayAbility(ExpertiseAbilityAllocation allocation, IExpertiseAbilityAdjustement adjuster)
        {
            adjuster.DisplayValue(allocation.AbilityValueCurrent);
            adjuster.DisplayIncrements(allocation.AbilityIncreasesCurrent);
        }

        /// <summary>
        /// Makes the allocation raise both permission events now, so the view gets its initial
        /// state without waiting for a change.
        /// </summary>
        protected void VerifyPermissible(ExpertiseAbilityAllocation allocation)
        {
            allocation.OnIncrementabilityChanged();
            allocation.OnDecrementabilityChanged();
        }

        /// <summary>
        /// Adjuster increase allocation, requires model modification
        /// </summary>
        /// <param name="allocation">Ability Allocation field</param>
        private void Adjuster_IncreaseRequested(ExpertiseAbilityAllocation allocation)
        {
            // Allocate does nothing when the value is already 99 or the cost exceeds the unspent
            // points, so no check is needed here.
            allocation.Allocate();
        }

        /// <summary>
        /// Adjuster decrease allocation, requires model modification
        /// </summary>
        /// <param name="allocation">Ability Allocation field</param>
        private void Adjuster_DecreaseRequested(ExpertiseAbilityAllocation allocation)
        {
            // Deallocate refuses to go below the increase count held when the phase began, or
            // below a value of 1, so points spent in earlier phases are not refunded.
            allocation.Deallocate();
        }

        /// <summary>
        /// Adjuster cost in expertise points display
        /// </summary>
        /// <param name="allocation">Ability Allocation field</param>
        private void Adjuster_CostRequested(ExpertiseAbilityAllocation allocation)
        {
            int cost = allocation.GetIncrementCost();
            view.DisplayCost(cost);
        }

        /// <summary>
        /// Allocation display, for any ability type
        /// </summary>
        /// <param name="allocation">Ability Allocation field</param>
        /// <param name="adjuster">Refers ability type to the view</param>
        private void Allocation_Changed(ExpertiseAbilityAllocation allocation, IExpertiseAbilityAdjustement adjuster)
        {
            DisplayAbility(allocation, adjuster);
            // Shows the cost of the next increase for the changed ability, because its increase
            // count, and so its price, has just moved.
            view.DisplayCost(allocation.GetIncrementCost());
            DisplayRemainingPoints();
        }

        /// <summary>
        /// Whether or not showing the increase button, for any ability type
        /// </summary>
        /// <param name="canIncrement">Whether or not increase is allowed</param>
        /// <param name="adjuster">Refers ability type to the view</param>
        private void Incrementability_Changed(bool canIncrement, IExpertiseAbilityAdjustement adjuster)
        {
            adjuster.SetAllowIncrease(canIncrement);
        }

        /// <summary>
        /// Whether or not show the decrease button, for any ability type
        /// </summary>
        /// <param name="canDecrement">Whether or not decrease is allowed</param>
        /// <param name="adjuster">Refers ability type to the view</param>
        private void Decrementability_Changed(bool canDecrement, IExpertiseAbilityAdjustement adjuster)
        {
            adjuster.SetAllowDecrease(canDecrement);
        }

        /// <summary>
        /// On close button pressed, if any change is pending
        /// </summary>
        private void View_CloseRequested(object sender, EventArgs e)
        {
            // Only a positive balance asks for confirmation; zero or a negative balance closes
            // straight away. Either way this controller finalizes only when the view raises
            // Closed.
            if (model.RemainingPoints > 0)
            {
                view.AskConfirmClose();
            }
            else
            {
                view.ConfirmClose();
            }
        }

        /// <summary>
        /// On close button pressed, or confirmation given, finalize assignments and send signal to close
        /// </summary>
        private void View_Closed(object sender, EventArgs e)
        {
            // Finalizing comes before Finished, so whoever handles Finished sees the raised levels
            // and the updated increase counts in the tracker.
            model.FinalizeAssignments();
            Finished?.Invoke(this, null);
        }

        /// <summary>
        /// Handles the view display of remaining points
        /// </summary>
        private void DisplayRemainingPoints()
        {
            view.DisplayRemainingPoints(model.RemainingPoints);
        }

        /// <summary>
        /// Display last points earned
        /// </summary>
        private void DisplayLastReward()
        {
            view.DisplayLastPointsEarned(model.LastReward.Total);
        }
    }

    /// <summary>
    /// Adds the player-only abilities. The base constructor has already wired and displayed the
    /// five shared abilities by the time this body runs, and these three follow the same order:
    /// listen, verify, display.
    /// </summary>
    public class ExpertiseAssignmentControllerPlayer : ExpertiseAssignmentController
    {
        /// <summary>
        /// Typed references to the same view and model that were passed to the base, kept here
        /// because the base fields are private and use the wider types.
        /// </summary>
        private IExpertiseAssignmentViewPlayer view;
        private ExpertiseAssignmentModelPlayer model;


        public ExpertiseAssignmentControllerPlayer(IExpertiseAssignmentViewPlayer eaView, ExpertiseAssignmentModelPlayer eaModel) : base(eaView, eaModel)
        {
            view = eaView;
            model = eaModel;

            ListenAbilityAdjuster(view.AdjusterCharisma, model.AllocationCharisma);
            ListenAbilityAdjuster(view.AdjusterAwareness, model.AllocationAwareness);
            ListenAbilityAdjuster(view.AdjusterIntellect, model.AllocationIntellect);

            ListenModelChanges(model.AllocationCharisma, view.AdjusterCharisma);
            ListenModelChanges(model.AllocationAwareness, view.AdjusterAwareness);
            ListenModelChanges(model.AllocationIntellect, view.AdjusterIntellect);

            VerifyPermissible(model.AllocationCharisma);
            VerifyPermissible(model.AllocationAwareness);
            VerifyPermissible(model.AllocationIntellect);


            DisplayAbility(model.AllocationCharisma, view.AdjusterCharisma);
            DisplayAbility(model.AllocationAwareness, view.AdjusterAwareness);
            DisplayAbility(model.AllocationIntellect, view.AdjusterIntellect);
            DisplayExtraPoints();
        }

        /// <summary>
        /// Display last extra points earned
        /// </summary>
        private void DisplayExtraPoints()
        {
            // The extra points display is hidden when the reward has no bonus, not shown as zero.
            if (model.LastReward.BonusUnavailable)
            {
                view.HideExtraPoints();
            }
            else
            {
                view.PublishExtraPoints(model.LastReward.BonusPoints);
            }
        }
    }

    public class ExpertiseAssignmentControllerTroop : ExpertiseAssignmentController
    {
        /// <summary>
        /// Troops use only the five shared abilities, so the base wiring is all they need.
        /// </summary>
        public ExpertiseAssignmentControllerTroop(IExpertiseAssignmentView view, ExpertiseAssignmentModel model) : base(view, model)
        {
        }
    }
}
