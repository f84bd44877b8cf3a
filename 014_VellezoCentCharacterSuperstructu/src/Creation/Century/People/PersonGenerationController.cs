/*
 * Runs tier-by-tier assignment of nine attributes and four weapon or discipline skills by
 * connecting an IPersonGenerationView to a PersonGenerationModel. The constructor subscribes to
 * events from thirteen ability selectors, to the view's commands and to the model's tier events,
 * then fills the view for the first tier. Each selector click reaches a ChangeSelectionX method:
 * it assigns or unassigns in the model, redraws the attribute or skill panel, and sends the
 * selector its new tier quantities. A tier change is two steps: the model's TierAssignmentStarting
 * hides the selectors, and only the view's SelectorsHidden callback loads the next tier and shows
 * them again.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Finalization;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using System;
namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    /// <summary>
    /// Works with IPersonGenerationView
    /// </summary>
    public class PersonGenerationController
    {
        /// <summary>
        /// Set once in the constructor, which subscribes to its selector and command events; every
        /// handler below writes back to this same view.
        /// </summary>
        private IPersonGenerationView view;
        /// <summary>
        /// Holds all assignment state; the controller keeps none of its own and rereads quantities
        /// and projections from here after each change.
        /// </summary>
        private PersonGenerationModel model;

        /// <summary>
        /// All subscriptions come before the initial display calls. Any TierFullfilled or
        /// TierUnfullfilled event raised by model.OnPromptTierFullFillment inside
        /// DisplayNewTierData therefore already reaches the confirm-button handlers.
        /// </summary>
        public PersonGenerationController(IPersonGenerationView view, PersonGenerationModel model)
        {
            this.view = view;
            this.model = model;

           
            // Each selector's selected and unselected events go to a pair of handlers that differ
            // only in the bool they pass to the shared ChangeSelectionX method: true assigns,
            // false unassigns.
            view.SelectorStrength.AbilitySelected += SelectorStrength_AbilitySelected;
            view.SelectorStrength.AbilityUnselected += SelectorStrength_AbilityUnselected;
            view.SelectorConstitution.AbilitySelected += SelectorConstitution_AbilitySelected;
            view.SelectorConstitution.AbilityUnselected += SelectorConstitution_AbilityUnselected;
            view.SelectorEndurance.AbilitySelected += SelectorEndurance_AbilitySelected;
            view.SelectorEndurance.AbilityUnselected += SelectorEndurance_AbilityUnselected;
            view.SelectorQuickness.AbilitySelected += SelectorQuickness_AbilitySelected;
            view.SelectorQuickness.AbilityUnselected += SelectorQuickness_AbilityUnselected;
            view.SelectorCoordination.AbilitySelected += SelectorCoordination_AbilitySelected;
            view.SelectorCoordination.AbilityUnselected += SelectorCoordination_AbilityUnselected;
            view.SelectorCharisma.AbilitySelected += SelectorCharisma_AbilitySelected;
            view.SelectorCharisma.AbilityUnselected += SelectorCharisma_AbilityUnselected;
            view.SelectorAwareness.AbilitySelected += SelectorAwareness_AbilitySelected;
            view.SelectorAwareness.AbilityUnselected += SelectorAwareness_AbilityUnselected;
            view.SelectorIntellect.AbilitySelected += SelectorIntellect_AbilitySelected;
            view.SelectorIntellect.AbilityUnselected += SelectorIntellect_AbilityUnselected;
            view.SelectorBravery.AbilitySelected += SelectorBravery_AbilitySelected;
            view.SelectorBravery.AbilityUnselected += SelectorBravery_AbilityUnselected;
            view.SelectorSword.AbilitySelected += SelectorSword_AbilitySelected;
            view.SelectorSword.AbilityUnselected += SelectorSword_AbilityUnselected;
            view.SelectorShield.AbilitySelected += SelectorShield_AbilitySelected;
            view.SelectorShield.AbilityUnselected += SelectorShield_AbilityUnselected;
            view.SelectorJavelin.AbilitySelected += SelectorJavelin_AbilitySelected;
            view.SelectorJavelin.AbilityUnselected += SelectorJavelin_AbilityUnselected;
            view.SelectorDiscipline.AbilitySelected += SelectorDiscipline_AbilitySelected;
            view.SelectorDiscipline.AbilityUnselected += SelectorDiscipline_AbilityUnselected;

            // User commands from the view are forwarded to the model; except for advice and
            // generation, their visible result comes back only through the model events below.
            view.RevertAllRequested += View_RevertAllRequested;
            view.TierAssignmentConfirmed += View_TierAssignmentConfirmed;
            view.AdviceSelected += View_AdviceSelected;
            view.GenerationRequested += View_GenerationRequested;

            // Model notifications drive the confirm button, the tier transition and the final
            // generation button.
            model.TierFullfilled += Model_TierFullfilled;
            model.TierUnfullfilled += Model_TierUnfullfilled;
            model.TierAssignmentStarting += Model_TierAssignmentStarting;
            model.AllAssignmentsCompleted += Model_AllAssignmentsCompleted;


            // The view is set up for the rank being assigned before any tier data is loaded into
            // the selectors.
            view.InitCreationType(model.RankToAssign);
            // Advice eligibility is pushed only for a principalis; otherwise SetAdviceEligile is
            // never called and the view keeps whatever state it starts with.
            if (model.IsPrincipalis)
            {
                view.SetAdviceEligile(model.IsOptioEligibleForAdvice());
            }

            // The nurturing score and its maximum are sent once here; no later handler in this
            // controller updates them.
            view.SetNurturingScore(model.GetNurturingScore(), model.GetNurturingMax());

            // Both panels are drawn before the first tier is shown, so the selectors appear next
            // to current projections.
            RefreshAttributes();
            RefreshSkills();
            
            // Loads the first tier straight away, skipping the hide step that PrepareForNewTier
            // uses for later tiers.
            DisplayNewTierData();
        }

        private void SelectorStrength_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionStrength(true);
        }

        private void SelectorStrength_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionStrength(false);
        }

        private void SelectorConstitution_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionConstitution(true);
        }
        private void SelectorConstitution_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionConstitution(false);
        }

        private void SelectorEndurance_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionEndurance(true);
        }
        private void SelectorEndurance_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionEndurance(false);
        }

        private void SelectorQuickness_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionQuickness(true);
        }

        private void SelectorQuickness_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionQuickness(false);
        }

        private void SelectorCoordination_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionCoordination(true);
        }

        private void SelectorCoordination_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionCoordination(false);
        }

        private void SelectorCharisma_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionCharisma(true);
        }

        private void SelectorCharisma_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionCharisma(false);
        }

        private void SelectorAwareness_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionAwareness(true);
        }
        private void SelectorAwareness_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionAwareness(false);
        }

        private void SelectorIntellect_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionIntellect(true);
        }

        private void SelectorIntellect_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionIntellect(false);
        }

        private void SelectorBravery_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionBravery(true);
        }
        private void SelectorBravery_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionBravery(false);
        }

        private void SelectorSword_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionSword(true);
        }
        private void SelectorSword_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionSword(false);
        }

        private void SelectorShield_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionShield(true);
        }
        private void SelectorShield_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionShield(false);
        }

        private void SelectorJavelin_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionJavelin(true);
        }
        private void SelectorJavelin_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionJavelin(false);
        }

        private void SelectorDiscipline_AbilitySelected(object sender, EventArgs e)
        {
            ChangeSelectionDiscipline(true);
        }
        private void SelectorDiscipline_AbilityUnselected(object sender, EventArgs e)
        {
            ChangeSelectionDiscipline(false);
        }

        /// <summary>
        /// Only calls the model; the controller does not redraw panels or selectors here, so any
        /// visible reset has to come through the model's events.
        /// </summary>
        private void View_RevertAllRequested(object sender, EventArgs e)
        {
            model.RevertAll();
        }

        /// <summary>
        /// Unsubscribes itself first, so the handler runs once per PrepareForNewTier. Each new tier
        /// subscribes again, and without this step the handlers would pile up and
        /// DisplayNewTierData would run several times for one hide.
        /// </summary>
        private void View_SelectorsHidden(object sender, EventArgs e)
        {
            view.SelectorsHidden -= View_SelectorsHidden;
            DisplayNewTierData();
        }

        /// <summary>
        /// The controller does not check the result of MoveToNextTier; it reacts only to
        /// TierAssignmentStarting or AllAssignmentsCompleted if the model raises them.
        /// </summary>
        private void View_TierAssignmentConfirmed(object sender, EventArgs e)
        {
            model.MoveToNextTier();
        }

        /// <summary>
        /// Applying advice can change any projection, so both the attribute and the skill panels
        /// are redrawn after the consequence is shown.
        /// </summary>
        private void View_AdviceSelected(object sender, EventArgs e)
        {
            AdviceConsequence adviceConsequence = model.ApplyAdvice();
            view.DisplayAdviceConsequence(adviceConsequence);
            RefreshAttributes();
            RefreshSkills();
        }

        /// <summary>
        /// Only the generated legionary's trainable-person attributes and skills are passed on for
        /// display; the Legionary object itself is not kept.
        /// </summary>
        private void View_GenerationRequested(object sender, EventArgs e)
        {
            Legionary legionary = model.GeneratePerson();

            view.DisplayFinalAbilities(legionary.TrainablePerson.Attributes, legionary.TrainablePerson.Skills);
        }

        /// <summary>
        /// Fired when the current tier's required selections are met, enabling the confirm action.
        /// </summary>
        private void Model_TierFullfilled(object sender, EventArgs e)
        {
            view.ChangeConfirmActivation(true);
        }

        /// <summary>
        /// Fired when selections no longer meet the tier, for example after an unassign, disabling
        /// the confirm action again.
        /// </summary>
        private void Model_TierUnfullfilled(object sender, EventArgs e)
        {
            view.ChangeConfirmActivation(false);
        }

        /// <summary>
        /// The tier data is not loaded here; that waits until the view reports the selectors are
        /// hidden.
        /// </summary>
        private void Model_TierAssignmentStarting(object sender, EventArgs e)
        {
            PrepareForNewTier();
        }


        private void Model_AllAssignmentsCompleted(object sender, EventArgs e)
        {
            view.FinalGenerationAvailable();
        }

        /// <summary>
        /// Both refresh methods send the same GetAbilityProjections result; which part is shown
        /// depends on the view method called.
        /// </summary>
        private void RefreshAttributes()
        {
            view.DisplayAttributes(model.GetAbilityProjections());
        }

        private void RefreshSkills()
        {
            view.DisplaySkills(model.GetAbilityProjections());
        }

        /// <summary>
        /// The subscription is made before HideSelectors. If the view raises SelectorsHidden
        /// synchronously inside HideSelectors, the callback is still caught and the next tier is
        /// loaded.
        /// </summary>
        private void PrepareForNewTier()
        {
            view.SelectorsHidden += View_SelectorsHidden;

            view.HideSelectors();
        }

        /// <summary>
        /// Reloads all thirteen selectors with the current tier's quantities, then the tier
        /// instructions and uses. The model is asked to report fulfilment, and the selectors are
        /// shown last so they never appear with the previous tier's numbers.
        /// </summary>
        private void DisplayNewTierData()
        {
            view.SelectorStrength.LoadQuantityBeforeSelection(model.TierQuantityStrength());
            view.SelectorConstitution.LoadQuantityBeforeSelection(model.TierQuantityConstitution());
            view.SelectorEndurance.LoadQuantityBeforeSelection(model.TierQuantityEndurance());
            view.SelectorQuickness.LoadQuantityBeforeSelection(model.TierQuantityQuickness());
            view.SelectorCoordination.LoadQuantityBeforeSelection(model.TierQuantityCoordination());
            view.SelectorCharisma.LoadQuantityBeforeSelection(model.TierQuantityCharisma());
            view.SelectorAwareness.LoadQuantityBeforeSelection(model.TierQuantityAwareness());
            view.SelectorIntellect.LoadQuantityBeforeSelection(model.TierQuantityIntellect());
            view.SelectorBravery.LoadQuantityBeforeSelection(model.TierQuantityBravery());
            view.SelectorSword.LoadQuantityBeforeSelection(model.TierQuantitySword());
            view.SelectorShield.LoadQuantityBeforeSelection(model.TierQuantityShield());
            view.SelectorJavelin.LoadQuantityBeforeSelection(model.TierQuantityJavelin());
            view.SelectorDiscipline.LoadQuantityBeforeSelection(model.TierQuantityDiscipline());

            view.SetNewTierDisplay(model.CurrentTierInstructions(), model.CurrentTierUses());
            // Called after the view holds the new tier, so the confirm button state raised from
            // here matches the tier just displayed.
            model.OnPromptTierFullFillment();
            
            view.ShowSelectors();
        }

        /// <summary>
        /// Template for all thirteen ChangeSelectionX methods. For select = true: AssignStrength
        /// runs, the attribute panel is redrawn, then TierQuantityStrength is read after the change
        /// so the selector shows the post-assignment counts. For select = false the same happens
        /// after UnassignStrength.
        /// </summary>
        private void ChangeSelectionStrength(bool select)
        {
            if (select)
            {
                model.AssignStrength();
            } else
            {
                model.UnassignStrength();
            }
            
            RefreshAttributes();

            // Read only after the assign or unassign, so it reflects the model's updated tier
            // counts for this ability.
            AbilityTierQuantity quantities = model.TierQuantityStrength();
            view.SelectorStrength.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionConstitution(bool select)
        {
            if (select)
            {
                model.AssignConstitution();
            } else
            {
                model.UnassignConstitution();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityConstitution();
            view.SelectorConstitution.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionEndurance(bool select)
        {
            if (select)
            {
                model.AssignEndurance();
            } else
            {
                model.UnassignEndurance();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityEndurance();
            view.SelectorEndurance.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionQuickness(bool select)
        {
            if (select)
            {
                model.AssignQuickness();
            } else
            {
                model.UnassignQuickness();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityQuickness();
            view.SelectorQuickness.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionCoordination(bool select)
        {
            if (select)
            {
                model.AssignCoordination();
            } else
            {
                model.UnassignCoordination();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityCoordination();
            view.SelectorCoordination.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionCharisma(bool select)
        {
            if (select)
            {
                model.AssignCharisma();
            } else
            {
                model.UnassignCharisma();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityCharisma();
            view.SelectorCharisma.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionAwareness(bool select)
        {
            if (select)
            {
                model.AssignAwareness();
            } else
            {
                model.UnassignAwareness();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityAwareness();
            view.SelectorAwareness.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionIntellect(bool select)
        {
            if (select)
            {
                model.AssignIntellect();
            } else
            {
                model.UnassignIntellect();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityIntellect();
            view.SelectorIntellect.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionBravery(bool select)
        {
            if (select)
            {
                model.AssignBravery();
            } else
            {
                model.UnassignBravery();
            }
            RefreshAttributes();

            AbilityTierQuantity quantities = model.TierQuantityBravery();
            view.SelectorBravery.PostSelectionRefresh(quantities);
        }

        /// <summary>
        /// Sword, Shield, Javelin and Discipline redraw the skill panel instead of the attribute
        /// panel; the rest of the pattern is the same as the attribute methods.
        /// </summary>
        private void ChangeSelectionSword(bool select)
        {
            if (select)
            {
                model.AssignSword();
            } else
            {
                model.UnassignSword();
            }
            RefreshSkills();

            AbilityTierQuantity quantities = model.TierQuantitySword();
            view.SelectorSword.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionShield(bool select)
        {
            if (select)
            {
                model.AssignShield();
            } else
            {
                model.UnassignShield();
            }
            RefreshSkills();

            AbilityTierQuantity quantities = model.TierQuantityShield();
            view.SelectorShield.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionJavelin(bool select)
        {
            if (select)
            {
                model.AssignJavelin();
            } else
            {
                model.UnassignJavelin();
            }
            RefreshSkills();

            AbilityTierQuantity quantities = model.TierQuantityJavelin();
            view.SelectorJavelin.PostSelectionRefresh(quantities);
        }

        private void ChangeSelectionDiscipline(bool select)
        {
            if (select)
            {
                model.AssignDiscipline();
            } else
            {
                model.UnassignDiscipline();
            }
            RefreshSkills();

            AbilityTierQuantity quantities = model.TierQuantityDiscipline();
            view.SelectorDiscipline.PostSelectionRefresh(quantities);
        }
    }
}
