/*
 * Turns a Strike against one victim into a set of sub-action buttons, one per body part the victim
 * offers for selection, instead of filling a single button. For each part it builds a separate aim
 * and ActionSupportStrike, and creates the button from the prefab through SubActionButtonProducer
 * with the part's hotkey and name. It then attaches the command, a presenter combining roll
 * modifiers with armor bypass parameters, the failed-attack Stance loss divisor and a tooltip
 * composer for that part.
 */
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Combat.Actions;
using Vellezo.Cent.Combat.Actions.Commands;
using Vellezo.Cent.Combat.Actions.Rollers;
using Vellezo.Cent.Combat.Actions.Support;
using Vellezo.Cent.Combat.Actions.Support.Data;
using Vellezo.Cent.Combat.Actions.Types;
using Vellezo.Cent.Combat.Armor;
using Vellezo.Cent.Combat.Fighters;
using Vellezo.Cent.Combat.Messages.Containers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.StanceLoss;
using System;
using UnityEngine.Events;

namespace Vellezo.Cent.Combat.UI.ActionChoice.Wrappers.PreviewMakers
{
    // precon: concreteActionButton is fresh or cleaned from previous actions
    public class PreviewMakerStrike : IPreviewMaker
    {
        private ActionTypeStrike actionType;

        private SubActionButtonProducer subActionButtonProducer;

        private ActionButton btnPrefab;

        private IContextInfo context;


        /// <summary>
        /// Copied into every ActionSupportStrike built in MakePreview, so all body parts of one
        /// preview share the same soft-spot setting.
        /// </summary>
        private bool isSoftSpotStrike;


        public PreviewMakerStrike
            (ActionTypeStrike actionType,
             ActionButton btnPrefab,
             // -------
             SubActionButtonProducer subActionButtonProducer,
             // -------
             IContextInfo context,
             // -------
             bool isSoftSpotStrike)
        {
            this.actionType = actionType;
            this.btnPrefab = btnPrefab;


            this.subActionButtonProducer = subActionButtonProducer;

            this.context = context;
            

            this.isSoftSpotStrike = isSoftSpotStrike;
        }


        public void MakePreview
            (ActionAim aim, IActionRunner actionRunner, Func<IActionCommand, UnityAction> ActionMakerFunc)
        {
            IFighter performer = aim.Performer;
            IFighter victim = aim.Target;

            IActionSupportDataStrike suppData = actionType.SupportData;
            IStrikeMessageContainer msg = actionType.MessageContainer;
             


            // An empty PartsForSelection produces no buttons at all.
            foreach (IBodyPart bodyPart in victim.Character.Body.PartsForSelection)
            {
                // A fresh aim per part carries that part as BpTarget, so each button's command
                // targets its own part rather than whatever the outer aim holds.
                ActionAim subAim = new ActionAim(performer)
                {
                    Target = victim,
                    BpTarget = bodyPart
                };

                // victim & the body part the hit will land on are enough info for the supporter
                ActionSupportStrike supp
                    = new ActionSupportStrike(performer, victim, bodyPart, context.DamageCalculator, suppData)
                    {
                        IsSoftSpot = isSoftSpotStrike
                    };




                ActionButton subButton = subActionButtonProducer.ProduceSubActionButton
                    (btnPrefab, bodyPart.BodyPartHotkey, bodyPart.BodyPartName);


                // ----- Set action -----
                subButton.SetAction
                    (ActionMakerFunc(actionType.MakeCommand(actionRunner, subAim)));




                // ----- Set modifier presenter , but only on the sub buttons -----
                ActionRoller roller = supp.MakeActionRoller();

                // Bypass parameters are computed against the armor covering this part, so two
                // parts of one victim can show different armor figures.
                ArmorBypassParameterSet bypassParams = supp.CalculateArmorBypassParameters(supp.GetCoveringArmor());

                IModifierPresentationMaker presMaker = new ModifierPresentationMakerStrike
                    (msg, // Red / Green
                    roller.Modifiers,
                    // Orange / Purple
                    bypassParams);

                subButton.SetModifierPresentationMaker(presMaker);

                // ----- Stance loss warning (red / orange) -----

                AttackerLossDivisor divisor = supp.FailedStanceLossDivisor(roller);

                // The divisor is derived from the same roller whose modifiers the presenter shows,
                // and the button uses it for its Stance loss warning.
                subButton.ProcessDivisorInfo(divisor);


                // ----- Set tooltip -----
                subButton.SetActionTooltipComposer(actionType.MakeTooltipComposer(bodyPart));
            }
        }
    }
}
