/*
 * Gives the controller one object for a formation kill. It builds and owns the state flow over the
 * killer it is given. Event handlers are stored on the killer itself, and the battalions, modifier
 * lists, bonus and damage totals are read from the killer on every access. Since nothing is
 * copied, each value reflects the killer's state at the moment it is read.
 */
using System;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Facade over FormationKiller and its state flow; each event forwards the subscription
    /// straight to the killer.
    /// </summary>
    public class FormationKillModel
    {
        private readonly FormationKiller formationKiller;
        private readonly FlowFormationKill flow;

        /// <summary>
        /// The flow and the model share this one killer, so the flow's progress and the values read
        /// here refer to the same battle state.
        /// </summary>
        public FormationKillModel(FormationKiller formationKiller)
        {
            this.formationKiller = formationKiller;
            flow = new FlowFormationKill(formationKiller);
        }

        /// <summary>
        /// The handler is added to the killer, not to the model, so removing it through the model
        /// removes it from the killer's event.
        /// </summary>
        public event EventHandler<SingleAttemptResult> ThreatRolled
        {
            add => formationKiller.ThreatRolled += value;
            remove => formationKiller.ThreatRolled -= value;
        }

        public event EventHandler<SingleAttemptResult> KillRolled
        {
            add => formationKiller.KillRolled += value;
            remove => formationKiller.KillRolled -= value;
        }

        public event EventHandler<int> RollApplied
        {
            add => formationKiller.RollApplied += value;
            remove => formationKiller.RollApplied -= value;
        }

        public event EventHandler<int> ThreatBonusChanged
        {
            add => formationKiller.ThreatBonusChanged += value;
            remove => formationKiller.ThreatBonusChanged -= value;
        }

        public event EventHandler ConflictsFinished
        {
            add => formationKiller.ConflictsFinished += value;
            remove => formationKiller.ConflictsFinished -= value;
        }

        public event EventHandler<IndividualCombatReadyEventArgs> IndividualCombatReadied
        {
            add => formationKiller.IndividualCombatReadied += value;
            remove => formationKiller.IndividualCombatReadied -= value;
        }

        public event EventHandler IndividualCombatLaunching
        {
            add => formationKiller.IndividualCombatLaunching += value;
            remove => formationKiller.IndividualCombatLaunching -= value;
        }

        public event EventHandler<(int, int)> IndividualCombatFinished
        {
            add => formationKiller.IndividualCombatFinished += value;
            remove => formationKiller.IndividualCombatFinished -= value;
        }

        public event EventHandler<SkippedCombatResultPresentation> IndividualCombatSkipped
        {
            add => formationKiller.IndividualCombatSkipped += value;
            remove => formationKiller.IndividualCombatSkipped -= value;
        }

        public event EventHandler<FormationKillResult> Finished
        {
            add => formationKiller.Finished += value;
            remove => formationKiller.Finished -= value;
        }

        public FlowFormationKill Flow => flow;
        /// <summary>
        /// Each property is read from the killer on every access; a held ModifierList reference is
        /// the killer's own object.
        /// </summary>
        public Battalion Attacker => formationKiller.Attacker;
        public Battalion Defender => formationKiller.Defender;
        public FormationAttackSupport FormationAttack => formationKiller.FormationAttack;
        public ModifierList ThreatModifiers => formationKiller.ThreatModifiers;
        public ModifierList KillModifiers => formationKiller.KillModifiers;
        public int ThreatKillBonus => formationKiller.ThreatKillBonus;
        public int TotalDamageDefender => formationKiller.TotalDamageDefender;
        public int TotalDamageAttacker => formationKiller.TotalDamageAttacker;

        /// <summary>
        /// Forwards to the killer at once; the model keeps no skip flag of its own.
        /// </summary>
        public void SetSkipNextCombat()
        {
            formationKiller.SetSkipNextCombat();
        }
    }
}
