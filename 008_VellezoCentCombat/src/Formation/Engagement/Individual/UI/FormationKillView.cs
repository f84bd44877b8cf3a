/*
 * Shows the individual-conflict stage of a formation clash and turns the player's button clicks
 * into events for whatever drives the flow. LoadParticipants resets the damage totals and button
 * states, and it stores the attacker's name, which every later roll message uses. It should
 * therefore run before any roll is shown. Roll and duel results are published to the log through
 * coroutines; after a roll's entries finish, RollPublished is raised. Each damage refresh either
 * schedules an automatic ContinueRequested after a shared delay or enables the continue button and
 * waits. Close only raises DestroyRequested; the teardown happens when Destroy is called.
 */
using System;
using System.Collections;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual.UI
{
    /// <summary>
    /// Screen of the individual conflicts of a clash: the threat and kill rolls, the duels and the
    /// losses of both sides. Rolls and applied damage move on by themselves; the conflicts' end,
    /// each duel and a skipped duel's result wait for the player.
    /// </summary>
    public class FormationKillView : MonoBehaviour, IFormationKillView, IFadeoutDestroyable
    {
        /// <summary>
        /// Raised from the execute button, which disables itself first. Only LoadParticipants
        /// enables it again.
        /// </summary>
        public event EventHandler ExecuteRequested;
        /// <summary>
        /// Raised both by the continue button and by DelayedContinue, so a listener cannot tell a
        /// player's continue from an automatic one.
        /// </summary>
        public event EventHandler ContinueRequested;
        public event EventHandler SkipCombatRequested;
        public event EventHandler ThreatMessagePublished; //For the tutorial
        public event EventHandler KillMessagePublished; //For the tutorial
        /// <summary>
        /// Raised after a roll's two log entries finish publishing, and after the threat- or
        /// kill-specific event.
        /// </summary>
        public event EventHandler RollPublished;
        public event EventHandler TransitioningToCombat; //For the tutorial
        public event EventHandler DestroyRequested;

        /// <summary>
        /// The two damage texts show accumulated totals, not the damage of a single step.
        /// </summary>
        [SerializeField] private TMP_Text txtAttacker;
        [SerializeField] private TMP_Text txtDefender;
        [SerializeField] private TMP_Text txtFormationAttack;
        [SerializeField] private TMP_Text txtThreatModifier;
        [SerializeField] private TMP_Text txtKillModifier;
        [SerializeField] private TMP_Text txtThreatKillBonus;
        [SerializeField] private TMP_Text txtDamageDefender;
        [SerializeField] private TMP_Text txtDamageAttacker;

        [Space]
        [SerializeField, Tooltip("The set of descriptors used by threat and kill modifiers")]
        private ModifierDescriptorSet modifierDescriptors;
        /// <summary>
        /// Each memo receives only the first presentation made from its modifiers, or null if none
        /// was made.
        /// </summary>
        [SerializeField] private ModifierPresentationMemo threatMemo;
        [SerializeField] private ModifierPresentationMemo killMemo;

        [Header("Messages")]
        [SerializeField] private LocalizableText threatTitle;
        [SerializeField] private LocalizableText killTitle;
        [SerializeField, Tooltip("Threat attempt, with PERFORMER and OUTCOME")]
        private LocalizableText threatAttempt;
        [SerializeField, Tooltip("Kill attempt, with PERFORMER and OUTCOME")]
        private LocalizableText killAttempt;
        [SerializeField] private LocalizableText success;
        [SerializeField] private LocalizableText failure;
        [SerializeField, Tooltip("Roll, with ROLL, MODIFIER, TOTAL and DIFFICULTY_ROLL")]
        private LocalizableText roll;
        [SerializeField, Tooltip("Duel announcement, with NAME")]
        private LocalizableText individualCombat;
        [SerializeField, Tooltip("Skipped duel, with NAME, UNIT, HEALTH and DAMAGE")]
        private LocalizableText skippedCombat;
        /// <summary>
        /// Added as a second log entry only when the skipped result is a knock-out.
        /// </summary>
        [SerializeField, Tooltip("Added when the fighter of a skipped duel falls, with NAME")]
        private LocalizableText skippedCombatKo;

        [Space]
        [SerializeField] private LogPublisher logPublisher;
        [SerializeField] private CanvasGroup canvasGroup;
        [SerializeField] private Button btnExecute;
        [SerializeField] private Button btnContinue;
        [SerializeField] private Button btnSkip;
        /// <summary>
        /// Seconds DelayedContinue waits. The value is read when the wait starts, so a change
        /// applies from the next automatic continue.
        /// </summary>
        [SerializeField] private SharedFloat autoContinueDelay;

        /// <summary>
        /// Null until LoadParticipants runs; DepictRoll reads it for the PERFORMER parameter.
        /// </summary>
        private string attackerName;

        public void LoadParticipants(Battalion attacker, Battalion defender)
        {
            attackerName = attacker.Unit.GetUnitName();
            txtAttacker.SetText(attackerName);
            txtDefender.SetText(defender.Unit.GetUnitName());
            // Zeroes both accumulated damage displays for the new pair.
            RefreshTotals(0, 0);

            // At the start only execute is usable; continue and skip stay off until the flow
            // enables them.
            btnExecute.interactable = true;
            AllowContinue(false);
            SkipCombatActive(false);
        }

        public void ShowFormationAttackSupport(FormationAttackSupport formationAttackSupport)
        {
            txtFormationAttack.SetText(ReadableValue.NumberToString(formationAttackSupport.Total, true));
        }

        public void ShowThreatModifier(ModifierList modifiers)
        {
            txtThreatModifier.SetText(ReadableValue.NumberToString(modifiers.GetTotal(), true));
            threatMemo.ModifierPresentation = MakePresentation(threatTitle, modifiers);
        }

        public void ShowKillModifier(ModifierList modifiers)
        {
            txtKillModifier.SetText(ReadableValue.NumberToString(modifiers.GetTotal(), true));
            killMemo.ModifierPresentation = MakePresentation(killTitle, modifiers);
        }

        public void ShowThreatRoll(SingleAttemptResult result)
        {
            // The coroutine publishes in the background, so this returns before the log is shown.
            // The flow learns the roll is shown through RollPublished.
            StartCoroutine(DepictRoll(result, threatAttempt, true));
        }

        public void ShowKillRoll(SingleAttemptResult result)
        {
            StartCoroutine(DepictRoll(result, killAttempt, false));
        }

        public void ShowSkippedCombatResult(SkippedCombatResultPresentation result)
        {
            // The duel is already resolved, so skipping is turned off before the result is logged.
            SkipCombatActive(false);

            var setter = new LocalizationParameterSetter(skippedCombat);
            setter.SetParam("NAME", result.CharacterName);
            setter.SetParam("UNIT", result.UnitName);
            setter.SetParam("HEALTH", result.HealthDamage);
            setter.SetParam("DAMAGE", result.FormationDamage);
            // The list starts with the skipped-duel text so that the knock-out line, if any,
            // follows it.
            var log = new[] { setter.Text }.ToList();
            if (result.IsKo)
            {
                var koSetter = new LocalizationParameterSetter(skippedCombatKo);
                koSetter.SetParam("NAME", result.CharacterName);
                log.Add(koSetter.Text);
            }

            StartCoroutine(logPublisher.Publish(log));
        }

        /// <summary>
        /// The flow goes on by itself after the auto delay.
        /// </summary>
        public void RefreshDamageContinue(int damageToDefender, int damageToAttacker, int accumulatedDamageDefender,
            int accumulatedDamageAttacker)
        {
            // Only the accumulated totals reach the screen; the per-step damage arguments are not
            // shown.
            RefreshTotals(accumulatedDamageDefender, accumulatedDamageAttacker);
            // Unity stops a MonoBehaviour's coroutines when its GameObject is deactivated or
            // destroyed, and in that case the automatic continue never fires.
            StartCoroutine(DelayedContinue());
        }

        /// <summary>
        /// The flow waits for the player's continue.
        /// </summary>
        public void RefreshDamageHold(int damageToDefender, int damageToAttacker, int accumulatedDamageDefender,
            int accumulatedDamageAttacker)
        {
            RefreshTotals(accumulatedDamageDefender, accumulatedDamageAttacker);
            AllowContinue(true);
        }

        public void UpdateThreatKillBonus(int threatKillBonus)
        {
            txtThreatKillBonus.SetText(ReadableValue.NumberToString(threatKillBonus, true));
        }

        /// <summary>
        /// The player either fights the duel with continue or skips it.
        /// </summary>
        public void AnnounceIndividualCombat(string playerCombatantName)
        {
            var setter = new LocalizationParameterSetter(individualCombat);
            setter.SetParam("NAME", playerCombatantName);
            StartCoroutine(logPublisher.Publish(new[] { setter.Text }));

            // Only continue is enabled here. The skip button keeps whatever state SkipCombatActive
            // last gave it.
            AllowContinue(true);
        }

        public void AllowContinue(bool allow = true)
        {
            btnContinue.interactable = allow;
        }

        public void SkipCombatActive(bool active)
        {
            btnSkip.interactable = active;
        }

        /// <summary>
        /// Hides the screen while the duel is fought.
        /// </summary>
        public void AdjustForCombat()
        {
            SkipCombatActive(false);
            // Zero alpha hides the screen, and turning off raycast blocking lets clicks reach the
            // combat beneath. The object stays active, so running coroutines continue.
            canvasGroup.alpha = 0;
            canvasGroup.blocksRaycasts = false;
            TransitioningToCombat?.Invoke(this, null);
        }

        public void RevertFromCombat()
        {
            // Restores visibility and input but enables no button; the flow must do that itself.
            canvasGroup.alpha = 1;
            canvasGroup.blocksRaycasts = true;
        }

        /// <summary>
        /// Close only asks to be destroyed; Destroy does the teardown.
        /// </summary>
        public void Close()
        {
            DestroyRequested?.Invoke(this, null);
        }

        public void Destroy()
        {
            // Unity's Object.Destroy removes the whole GameObject, its buttons and any running
            // coroutines with it.
            Destroy(gameObject);
        }

        private void Awake()
        {
            // Registered in Awake, before any outside call can reach the view. The listeners are
            // never removed; they go with the object.
            btnExecute.onClick.AddListener(OnExecute);
            btnContinue.onClick.AddListener(OnContinue);
            btnSkip.onClick.AddListener(OnSkip);
        }

        private void OnExecute()
        {
            btnExecute.interactable = false;
            ExecuteRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Disabled before raising the request, so a double click cannot request two steps.
        /// </summary>
        private void OnContinue()
        {
            AllowContinue(false);
            ContinueRequested?.Invoke(this, null);
        }

        private void OnSkip()
        {
            // Both buttons are disabled before the request is raised, so neither can be pressed
            // while the skipped duel resolves.
            AllowContinue(false);
            SkipCombatActive(false);
            SkipCombatRequested?.Invoke(this, null);
        }

        private ModifierPresentation MakePresentation(LocalizableText title, ModifierList modifiers)
        {
            // Only the first presentation is kept. FirstOrDefault gives null when the maker yields
            // none.
            return new ModifierPresentationMaker(title.GetLocalizedText(), modifierDescriptors, modifiers)
                .MakePresentations().FirstOrDefault();
        }

        private void RefreshTotals(int accumulatedDamageDefender, int accumulatedDamageAttacker)
        {
            txtDamageDefender.SetText(ReadableValue.NumberToString(accumulatedDamageDefender));
            txtDamageAttacker.SetText(ReadableValue.NumberToString(accumulatedDamageAttacker));
        }

        private IEnumerator DepictRoll(SingleAttemptResult result, LocalizableText attempt, bool isThreat)
        {
            var setter = new LocalizationParameterSetter(attempt);
            setter.SetParam("PERFORMER", attackerName);
            // The outcome text follows result.Roll.IsSuccessful; the same result feeds the roll
            // entry below.
            setter.SetParam("OUTCOME", result.Roll.IsSuccessful ? success.GetLocalizedText() : failure.GetLocalizedText());
            string rollEntry = RollMessageComposer.ComposeLogRoll(roll.GetLocalizedText(), result.Roll);
            // Yielding on the publish coroutine means the events below fire only after both
            // entries are shown.
            yield return StartCoroutine(logPublisher.Publish(new[] { setter.Text, rollEntry }));

            (isThreat ? ThreatMessagePublished : KillMessagePublished)?.Invoke(this, null);
            RollPublished?.Invoke(this, null);
        }

        /// <summary>
        /// Automatic continue after the shared delay.
        /// </summary>
        private IEnumerator DelayedContinue()
        {
            // Unity's WaitForSeconds uses scaled time, so the delay stretches or shrinks with
            // Time.timeScale.
            yield return new WaitForSeconds(autoContinueDelay.Value);

            ContinueRequested?.Invoke(this, null);
        }

        private void OnValidate()
        {
        }
    }
}
