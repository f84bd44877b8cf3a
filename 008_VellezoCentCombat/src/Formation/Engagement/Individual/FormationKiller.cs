/*
 * Runs the individual conflicts of a formation engagement and accumulates their damage. The
 * constructor computes the threat and kill modifier lists once. It also asks a selector which
 * conflicts become individual character combats, and the remaining conflicts become threat rolls.
 * A driving flow then calls the roll, apply and combat methods, and each step updates the running
 * damage totals and raises an event for the presentation layer. Applied threats raise the kill
 * bonus and a kill resets it. OnFinish reports the accumulated damage together with any valor lost
 * by a scared signifer.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.Modifiers;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Performance.PostCombat;
using Vellezo.Cent.Common.Rng;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual {
    public class FormationKiller {
        private readonly IndividualConflictsBasicData individualConflictsData;
        /// <summary>
        /// Combatant sets awaiting an individual combat, consumed front first by
        /// LaunchIndividualCombat.
        /// </summary>
        private readonly Queue<CombatExistingCharacterSet> combatantsSelected;

        private FormationKillCalculator formationKillCalculator;
        private CombatRecipeFormation combatRecipe;
        private CombatFromFormationLauncher individualCombatLauncher;
        private SkippedCombatWrapper skipCombatWrapper;

        private Battalion attacker;
        private Battalion defender;
        private CenturySize centurySize;

        private readonly FormationAttackSupport formationAttack;
        private readonly ModifierList threatModifiers;
        private readonly ModifierList killModifiers;

        /// <summary>
        /// totalDamages covers the whole engagement. damageFromLastIndividualCombat is handed to
        /// each launched combat's battle register and emptied after each processed combat; it
        /// exists only when at least one combat was selected.
        /// </summary>
        private AccumulatedDamage totalDamages;
        private AccumulatedDamage damageFromLastIndividualCombat;
        /// <summary>
        /// threatsToRoll is the number of conflicts not turned into individual combats, and
        /// rolledThreats counts RollThreat calls against it.
        /// </summary>
        private int threatsToRoll;
        private int rolledThreats;
        private int threatKillBonus;
        private int signiferValorLoss;
        private bool skipNextCombat;

        public FormationKiller(IndividualConflictsInput inputData,
                               FormationKillerHelpersFactory componentsFactory) {
            individualConflictsData = inputData.BasicData;
            int conflictsOpening = inputData.IndividualConflicts;
            formationAttack = inputData.FormationAttack;

            attacker = individualConflictsData.Attacker;
            defender = individualConflictsData.Defender;
            centurySize = individualConflictsData.PlayerFormation.CenturySize;

            formationKillCalculator = componentsFactory.MakeFormationKillCalculator();
            // Both lists are fixed here, so later changes to morale, fatigue or threat state do
            // not alter them. Only threatKillBonus is recomputed, and it is passed separately to
            // kill rolls.
            threatModifiers = formationKillCalculator.CalculateThreat(individualConflictsData, formationAttack);
            killModifiers = formationKillCalculator.CalculateKill(individualConflictsData, formationAttack);
            RefreshThreatKillBonus();

            combatRecipe = componentsFactory.MakeRecipe(individualConflictsData, formationAttack);
            individualCombatLauncher = componentsFactory.MakeIndividualCombatLauncher(combatRecipe);
            skipCombatWrapper = componentsFactory.MakeSkipCombatWrapper(combatRecipe,
                inputData.EndOfTurnConsequences);

            signiferValorLoss = 0;

            CombatConflictsSelector conflictSelector = componentsFactory.MakeCombatConflictsSelector();
            // Attached before SelectCombatants, so signifer valor losses raised during selection
            // are counted.
            conflictSelector.SigniferScared += CombatConflictsSelector_SigniferScared;

            IReadOnlyCollection<Character> leadingSoldiers =
                individualConflictsData.PlayerFormation.GetFirstLiners(true);

            IReadOnlyCollection<CombatExistingCharacterSet> selectedCombatants = conflictSelector.SelectCombatants(
                conflictsOpening,
                leadingSoldiers,
                individualConflictsData.PlayerFormation.FormationSignifer,
                individualConflictsData.EnemyFormation,
                individualConflictsData.PivotOrderPlayer);

            combatantsSelected = new Queue<CombatExistingCharacterSet>(selectedCombatants);

            // The per-combat damage tracker is created only when a combat will be launched, since
            // only LaunchIndividualCombat's register and the processed handler use it.
            if (combatantsSelected.Count > 0) {
                damageFromLastIndividualCombat = new AccumulatedDamage(individualConflictsData.IsPlayerAttacking);
            }

            // For example, 5 opening conflicts with 2 selected combatant sets leave 3 threat
            // rolls.
            threatsToRoll = conflictsOpening - combatantsSelected.Count;
            rolledThreats = 0;
            totalDamages = new AccumulatedDamage(individualConflictsData.IsPlayerAttacking);

            skipNextCombat = false;
        }

        public event EventHandler<SingleAttemptResult> ThreatRolled;
        public event EventHandler<SingleAttemptResult> KillRolled;
        public event EventHandler SuccessfulThreatApplied;
        public event EventHandler SuccessfulKillApplied;
        public event EventHandler<int> RollApplied;
        public event EventHandler<int> ThreatBonusChanged;
        public event EventHandler ConflictsFinished;
        public event EventHandler<IndividualCombatReadyEventArgs> IndividualCombatReadied;
        public event EventHandler IndividualCombatLaunching;
        public event EventHandler<(int, int)> IndividualCombatFinished;
        public event EventHandler<SkippedCombatResultPresentation> IndividualCombatSkipped;
        public event EventHandler<FormationKillResult> Finished;

        public Battalion Attacker {
            get { return attacker; }
        }

        public Battalion Defender {
            get { return defender; }
        }

        public int ThreatKillBonus {
            get { return threatKillBonus; }
        }

        public ModifierList ThreatModifiers {
            get { return threatModifiers; }
        }

        public ModifierList KillModifiers {
            get => killModifiers;
        }


        public FormationAttackSupport FormationAttack {
            get { return formationAttack; }
        }


        public int TotalDamageDefender {
            get { return totalDamages.DefenderLoss; }
        }

        public int TotalDamageAttacker {
            get { return totalDamages.AttackerLoss; }
        }

        /// <summary>
        /// True once rolledThreats reaches threatsToRoll. When every conflict became a combat, it
        /// is true from the start.
        /// </summary>
        public bool HasNoMoreRolls {
            get { return rolledThreats >= threatsToRoll; }
        }

        public bool HasIndividualCombats {
            get { return combatantsSelected.Count > 0; }
        }

        /// <summary>
        /// Only RollThreat counts toward HasNoMoreRolls. The roll changes no damage or threat state
        /// until ApplyThreat receives the result.
        /// </summary>
        public SingleAttemptResult RollThreat() {
            RollResult rollResult = FormationKillRoller.RollThreat(threatModifiers);
            rolledThreats++;

            int formationDamage = FormationDamage(rollResult, formationKillCalculator.FormationDamageThreat);
            SingleAttemptResult result = new SingleAttemptResult(rollResult, formationDamage);
            ThreatRolled?.Invoke(this, result);

            return result;
        }

        /// <summary>
        /// Kill rolls use the current threatKillBonus, so their chance depends on the threats
        /// applied since the last kill. They do not count toward rolledThreats.
        /// </summary>
        public SingleAttemptResult RollKill() {
            RollResult rollResult = FormationKillRoller.RollKill(killModifiers, threatKillBonus);
            int formationDamage = FormationDamage(rollResult, formationKillCalculator.FormationDamageKill);
            SingleAttemptResult result = new SingleAttemptResult(rollResult, formationDamage);

            KillRolled?.Invoke(this, result);

            return result;
        }

        /// <summary>
        /// The threat is recorded before the bonus is refreshed, so the new bonus includes it, and
        /// ThreatBonusChanged fires before RollApplied. With kill power 2 and one earlier threat,
        /// the bonus goes from 2 to 4.
        /// </summary>
        public void ApplyThreat(SingleAttemptResult result) {
            defender.ThreatStatus.AddThreat();
            totalDamages.DefenderLoss += result.FormationDamage;
            RefreshThreatKillBonus();
            RollApplied?.Invoke(this, result.FormationDamage);
            SuccessfulThreatApplied?.Invoke(this, null);
        }

        /// <summary>
        /// When the player is defending, each kill also queues one non-character knockout on the
        /// player's century size. Resetting the defender's threat count drops the kill bonus to 0.
        /// </summary>
        public void ApplyKill(SingleAttemptResult result) {
            totalDamages.DefenderLoss += result.FormationDamage;

            if (!individualConflictsData.IsPlayerAttacking) {
                centurySize.EnqueueNonCharacterKo(1);
            }

            defender.ThreatStatus.ResetCount();
            RefreshThreatKillBonus();
            RollApplied?.Invoke(this, result.FormationDamage);
            SuccessfulKillApplied?.Invoke(this, null);
        }

        /// <summary>
        /// Peeks rather than dequeues, so these same combatants are the next ones launched. At
        /// least one combatant set must be queued, or Queue.Peek throws InvalidOperationException.
        /// </summary>
        public void OnIndividualCombatReady() {
            Character attacker = combatantsSelected.Peek().MainCharacter;
            bool canSkip = skipCombatWrapper.CanSkip(attacker.Id, individualConflictsData.IsPlayerAttacking,
                formationAttack);
            IndividualCombatReadied?.Invoke(this, new IndividualCombatReadyEventArgs(canSkip, attacker));
        }

        /// <summary>
        /// Each call consumes exactly one queued combatant set. Both branches exempt the player's
        /// main character and the first enemy from fatigue this turn.
        /// </summary>
        public void LaunchIndividualCombat() {
            // The skipped path resolves the combat at once. Health damage is computed and applied,
            // formation damage follows from it and from whether it caused a knockout, and both
            // totals are updated. The flag is cleared, so only this one combat is skipped.
            if (skipNextCombat) {
                skipNextCombat = false;
                CombatExistingCharacterSet currentCombatants = combatantsSelected.Dequeue();
                int healthDamage = skipCombatWrapper.HealthDamage(currentCombatants);
                bool isKo = skipCombatWrapper.ApplyDamage(healthDamage, currentCombatants);
                int formationDamage = skipCombatWrapper.FormationDamage(healthDamage, currentCombatants, isKo);
                SkippedCombatResult result = new SkippedCombatResult(individualConflictsData.IsPlayerAttacking,
                    healthDamage, formationDamage, isKo);
                totalDamages.AttackerLoss += result.AttackerLoss;
                totalDamages.DefenderLoss += result.DefenderLoss;
                individualConflictsData.PlayerFormation.Battalion.ExemptFatigueThisTurn(currentCombatants.MainCharacter
                    .Id);
                individualConflictsData.EnemyFormation.Battalion.ExemptFatigueThisTurn(currentCombatants.Enemies[0]
                    .Character.Id);
                skipCombatWrapper.ApplyFatigue(currentCombatants);
                SkippedCombatResultPresentation resultPresentation = new SkippedCombatResultPresentation(
                    result,
                    currentCombatants.MainCharacter.Name,
                    individualConflictsData.PlayerFormation.Battalion.Unit.GetUnitName());
                IndividualCombatSkipped?.Invoke(this, resultPresentation);
            } else {
                // The launching event fires before the combat is built. The damage result arrives
                // later, through PostCombatProcess_Processed, when the process raises Processed.
                IndividualCombatLaunching?.Invoke(this, null);
                CombatExistingCharacterSet combatants = combatantsSelected.Dequeue();
                individualConflictsData.PlayerFormation.Battalion.ExemptFatigueThisTurn(combatants.MainCharacter
                    .Id);
                individualConflictsData.EnemyFormation.Battalion.ExemptFatigueThisTurn(combatants.Enemies[0].Character
                    .Id);

                PostCombatProcess process = individualCombatLauncher.MakeCombat(combatants,
                    individualConflictsData.PlayerFormation.Battalion.CommitmentStatus.Commitment.Expectations);
                // The register receives damageFromLastIndividualCombat, the tracker that
                // PostCombatProcess_Processed later reads and resets.
                PostCombatBattleRegister register = new PostCombatBattleRegister(
                    damageFromLastIndividualCombat, individualConflictsData.PlayerFormation.BattleValorRegister);
                process.SetBattleRegister(register);
                process.IsFromFormation = true;
                process.Processed += PostCombatProcess_Processed;
            }
        }

        /// <summary>
        /// Affects only the next LaunchIndividualCombat call, which clears the flag.
        /// </summary>
        public void SetSkipNextCombat() {
            skipNextCombat = true;
        }

        public void OnConflictsFinished() {
            ConflictsFinished?.Invoke(this, null);
        }

        /// <summary>
        /// Reports the summed signifer valor loss together with the engagement's damage totals.
        /// </summary>
        public void OnFinish() {
            Finished?.Invoke(this, new FormationKillResult(signiferValorLoss, totalDamages));
        }

        private void CombatConflictsSelector_SigniferScared(object sender, SigniferConflictParticipation e) {
            signiferValorLoss += e.ValorLoss;
        }

        /// <summary>
        /// On game over it returns without moving damage or raising IndividualCombatFinished.
        /// Otherwise the tuple holds (attacker loss, defender loss), copied before the tracker is
        /// reset and then added to the totals.
        /// </summary>
        private void PostCombatProcess_Processed(object sender, PostCombatProcessedEventArgs e) {
            if(e.IsGameOver){
                return;
            }

            (int, int) indDamage = (damageFromLastIndividualCombat.AttackerLoss, damageFromLastIndividualCombat.DefenderLoss);
            damageFromLastIndividualCombat.ResetDamage();
            totalDamages.AttackerLoss += indDamage.Item1;
            totalDamages.DefenderLoss += indDamage.Item2;
            IndividualCombatFinished?.Invoke(this, indDamage);
        }

        /// <summary>
        /// A failed roll gives 0 damage. A success gives the full configured amount, whatever the
        /// margin.
        /// </summary>
        private int FormationDamage(RollResult result, int damageIfSuccessful) {
            if (!result.IsSuccessful) {
                return 0;
            }

            return damageIfSuccessful;
        }

        /// <summary>
        /// Recomputed from the defender's current threat count and the attacker's weapon kill
        /// power. ThreatBonusChanged is raised on every refresh, even when the value is unchanged.
        /// </summary>
        private void RefreshThreatKillBonus() {
            threatKillBonus = FormationKillCalculator.ThreatsModifierToKill(attacker, defender);
            ThreatBonusChanged?.Invoke(this, threatKillBonus);
        }
    }
}
