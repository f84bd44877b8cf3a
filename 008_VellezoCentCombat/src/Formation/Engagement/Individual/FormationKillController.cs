/*
 * Connects a formation kill view to its model. Model events are turned into view updates, and view
 * requests are turned into steps of the model's flow. On construction the controller shows the
 * initial support, both modifier lists, the threat-kill bonus and the participants, then keeps the
 * flow that each view request advances through Continue. When the model finishes, the controller
 * closes the view and raises its own Finished event with the model's result.
 */
using System;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationKillController {
        private IFormationKillView view;
        private FormationKillModel model;
        private FlowFormationKill flow;


        public FormationKillController(IFormationKillView view, FormationKillModel model) {
            this.view = view;
            this.model = model;

            model.ThreatBonusChanged += Model_ThreatBonusChanged;
            model.ThreatRolled += Model_ThreatRolled;
            model.KillRolled += Model_KillRolled;
            model.RollApplied += Model_RollApplied;
            model.ConflictsFinished += Model_ConflictsFinished;
            model.IndividualCombatReadied += Model_IndividualCombatReadied;
            model.IndividualCombatLaunching += Model_IndividualCombatLaunching;
            model.IndividualCombatFinished += Model_IndividualCombatFinished;
            model.IndividualCombatSkipped += Model_IndividualCombatSkipped;
            model.Finished += Model_Finished;

            view.ExecuteRequested += View_ExecuteRequested;
            view.ContinueRequested += View_ContinueRequested;
            view.SkipCombatRequested += View_SkipCombatRequested;

            FormationAttackSupport formationAttack = model.FormationAttack;
            view.ShowFormationAttackSupport(formationAttack);
            view.ShowThreatModifier(model.ThreatModifiers);
            view.ShowKillModifier(model.KillModifiers);
            view.UpdateThreatKillBonus(model.ThreatKillBonus);
            view.LoadParticipants(model.Attacker, model.Defender);

            // The flow comes from the model; the controller never creates or replaces it.
            flow = model.Flow;
        }

        public event EventHandler<FormationKillResult> Finished;

        /// <summary>
        /// Unsubscribes itself on first use, so Execute advances the flow only once. Later steps
        /// come through continue, skip or roll-published requests.
        /// </summary>
        private void View_ExecuteRequested(object sender, EventArgs e) {
            view.ExecuteRequested -= View_ExecuteRequested;
            flow.Continue();
        }

        private void View_ContinueRequested(object sender, EventArgs e) {
            flow.Continue();
        }

        /// <summary>
        /// The skip is recorded on the model before the flow advances, so the step taken by
        /// Continue can already read it.
        /// </summary>
        private void View_SkipCombatRequested(object sender, EventArgs e) {
            model.SetSkipNextCombat();
            flow.Continue();
        }

        /// <summary>
        /// Subscribed only while a roll is being shown, and it removes itself when fired. So each
        /// threat or kill roll advances the flow exactly once, after the view finishes publishing
        /// it.
        /// </summary>
        private void View_RollPublished(object sender, EventArgs e) {
            view.RollPublished -= View_RollPublished;
            flow.Continue();
        }

        private void Model_ThreatBonusChanged(object sender, int threatKillBonus) {
            view.UpdateThreatKillBonus(threatKillBonus);
        }

        /// <summary>
        /// Subscribes before showing the roll, so a view that publishes at once still reaches the
        /// handler.
        /// </summary>
        private void Model_ThreatRolled(object sender, SingleAttemptResult result) {
            view.RollPublished += View_RollPublished;
            view.ShowThreatRoll(result);
        }

        private void Model_KillRolled(object sender, SingleAttemptResult result) {
            view.RollPublished += View_RollPublished;
            view.ShowKillRoll(result);
        }

        /// <summary>
        /// The roll's new damage goes in the first position and 0 in the second. After a combat,
        /// the first position gets the tuple's second item; after a skip, it gets DefenderLoss.
        /// </summary>
        private void Model_RollApplied(object sender, int newDamage) {
            view.RefreshDamageContinue(newDamage, 0, model.TotalDamageDefender, model.TotalDamageAttacker);
        }

        private void Model_ConflictsFinished(object sender, EventArgs e) {
            view.AllowContinue(true);
        }

        private void Model_IndividualCombatReadied(object sender, IndividualCombatReadyEventArgs e) {
            view.AnnounceIndividualCombat(e.FightingCharacter.Name);
            view.SkipCombatActive(e.CanSkip);
        }

        /// <summary>
        /// Continue is turned off while an individual combat runs or a skipped result is shown.
        /// ConflictsFinished turns it back on.
        /// </summary>
        private void Model_IndividualCombatLaunching(object sender, EventArgs e) {
            view.AdjustForCombat();
            view.AllowContinue(false);
        }

        private void Model_IndividualCombatFinished(object sender, (int, int) indDamage) {
            view.RevertFromCombat();
            view.RefreshDamageContinue(indDamage.Item2, indDamage.Item1, model.TotalDamageDefender,
                model.TotalDamageAttacker);
        }

        private void Model_IndividualCombatSkipped(object sender, SkippedCombatResultPresentation result) {
            view.AllowContinue(false);
            view.ShowSkippedCombatResult(result);
            view.RefreshDamageHold(result.DefenderLoss, result.AttackerLoss, model.TotalDamageDefender,
                model.TotalDamageAttacker);
        }

        /// <summary>
        /// The view closes before subscribers are notified, and the model's result is forwarded
        /// unchanged.
        /// </summary>
        private void Model_Finished(object sender, FormationKillResult e) {
            view.Close();
            Finished?.Invoke(this, e);
        }
    }
}
