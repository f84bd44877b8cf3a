/*
 * Relays combat moments to whatever presents them. Each public method raises exactly one matching
 * event, mostly with null event data, so the combat code can announce phases and action outcomes
 * without knowing who listens. Phase signals come in start and stop pairs for active and passive
 * highlighting, own and difficulty rolls, and the pre-round, while ShowOpening forwards an
 * ActionOpeningOutput. Action signals are grouped by action and split into the actor's outcomes
 * and the victim's Passive outcomes. Armor hits and grazes carry the metal flag. Nothing is
 * stored.
 */
using Vellezo.Cent.Combat.Actions.Outcome.Output;
using System;

namespace Vellezo.Cent.Combat.Fighters.Depiction
{
    public class DepictionSignaller
    {
        #region Phases

        /// <summary>
        /// Raised by StartHighlightingActive and StopHighlightingActive. No state records whether
        /// highlighting is on, so a stop without a start still raises its event.
        /// </summary>
        public event EventHandler HighlightingActiveRequested;
        public event EventHandler HighlightingActiveCancelled;

        /// <summary>
        /// Same pattern as the pair above, driven by StartHighlightingPassive and
        /// StopHighlightingPassive.
        /// </summary>
        public event EventHandler HighlightingPassiveRequested;
        public event EventHandler HighlightingPassiveCancelled;

        /// <summary>
        /// Carries the ActionOpeningOutput given to ShowOpening as the event data.
        /// </summary>
        public event EventHandler<ActionOpeningOutput> ActionOpeningLaunched;

        public event EventHandler OwnRollStarted;
        public event EventHandler OwnRollStopped;

        /// <summary>
        /// The difficulty roll has its own pair, separate from the own-roll pair, so listeners can
        /// start and stop each roll independently.
        /// </summary>
        public event EventHandler DifficultyRollStarted;
        public event EventHandler DifficultyRollStopped;

        public event EventHandler PreRoundStarted;
        public event EventHandler PreRoundFinished;

        #endregion

        #region Actions

        #region Strike

        /// <summary>
        /// StrikeFailure raises this. The six Strike events below are raised by the StrikePassive
        /// methods, one per outcome for the victim.
        /// </summary>
        public event EventHandler StrikeFailed;

        public event EventHandler StrikeVictimDefended;
        public event EventHandler StrikeVictimHardPressed;
        /// <summary>
        /// Armor outcomes carry ArmorHitEventArgs with the metal flag, while clean hits and grazes
        /// carry null.
        /// </summary>
        public event EventHandler<ArmorHitEventArgs> StrikeVictimHitArmor;
        public event EventHandler StrikeVictimHitClean;
        public event EventHandler<ArmorHitEventArgs> StrikeVictimGrazedArmor;
        public event EventHandler StrikeVictimGrazedClean;

        #endregion

        #region Feint

        public event EventHandler FeintFailed;

        public event EventHandler FeintVictimDefended;
        public event EventHandler FeintVictimResisted;
        public event EventHandler FeintVictimDeceived;

        #endregion

        #region Bash

        public event EventHandler BashFailed;

        /// <summary>
        /// BashActiveResisted raises this. It is distinct from BashVictimResisted, which
        /// BashPassiveResisted raises.
        /// </summary>
        public event EventHandler BashResisted;

        public event EventHandler BashVictimDefended;
        public event EventHandler BashVictimResisted;
        public event EventHandler BashVictimSmashed;

        #endregion

        #region Trick

        public event EventHandler TrickFailed;
        public event EventHandler TrickSucceeded;

        public event EventHandler TrickVictimDeceived;

        #endregion

        #region Intimidate

        /// <summary>
        /// IntimidatePassiveScared raises this, and IntimidateFailure raises IntimidateFailed.
        /// </summary>
        public event EventHandler IntimidateVictimScared;

        public event EventHandler IntimidateFailed;

        #endregion

        #region Recover

        public event EventHandler RecoverFailed;
        public event EventHandler RecoverSucceeded;

        #endregion

        #region Defensive Focus

        /// <summary>
        /// Defensive focus, recoup focus and protect allies each have only one event, raised by the
        /// method that shares the action's name.
        /// </summary>
        public event EventHandler DefensiveFocusInitiated;

        #endregion

        #region Prepare Attack

        public event EventHandler PrepareAttackFailed;
        public event EventHandler PrepareAttackSucceeded;

        #endregion

        #region Recoup Focus

        public event EventHandler RecoupFocusInitiated;

        #endregion

        #region Protect Allies

        public event EventHandler ProtectAlliesInitiated;

        #endregion

        #endregion

        #region Signals

        /// <summary>
        /// Every signal method uses the null-conditional invoke, so a call with no subscribers does
        /// nothing. Most pass null as the EventArgs, so handlers must not dereference e.
        /// </summary>
        public void StartHighlightingActive()
        {
            HighlightingActiveRequested?.Invoke(this, null);
        }

        public void StopHighlightingActive()
        {
            HighlightingActiveCancelled?.Invoke(this, null);
        }

        public void StartHighlightingPassive()
        {
            HighlightingPassiveRequested?.Invoke(this, null);
        }

        public void StopHighlightingPassive()
        {
            HighlightingPassiveCancelled?.Invoke(this, null);
        }

        /// <summary>
        /// Forwards openingOutput as the event argument without checking it for null.
        /// </summary>
        public void ShowOpening(ActionOpeningOutput openingOutput)
        {
            ActionOpeningLaunched?.Invoke(this, openingOutput);
        }

        public void StartOwnRoll()
        {
            OwnRollStarted?.Invoke(this, null);
        }

        public void StopOwnRoll()
        {
            OwnRollStopped?.Invoke(this, null);
        }

        public void StartDifficultyRoll()
        {
            DifficultyRollStarted?.Invoke(this, null);
        }

        public void StopDifficultyRoll()
        {
            DifficultyRollStopped?.Invoke(this, null);
        }

        public void StartPreRound()
        {
            PreRoundStarted?.Invoke(this, null);
        }

        public void StopPreRound()
        {
            PreRoundFinished?.Invoke(this, null);
        }

        #region Strike

        /// <summary>
        /// Failure on the actor's side. The StrikePassive methods that follow report what happened
        /// to the victim instead.
        /// </summary>
        public void StrikeFailure()
        {
            StrikeFailed?.Invoke(this, null);
        }

        public void StrikePassiveDefended()
        {
            StrikeVictimDefended?.Invoke(this, null);
        }

        public void StrikePassiveHardpressed()
        {
            StrikeVictimHardPressed?.Invoke(this, null);
        }

        /// <summary>
        /// Wraps the flag in a new ArmorHitEventArgs on each call, and StrikePassiveArmorGrazed
        /// does the same for grazes.
        /// </summary>
        public void StrikePassiveArmorHit(bool isMetalArmor)
        {
            StrikeVictimHitArmor?.Invoke(this, new ArmorHitEventArgs(isMetalArmor));
        }

        public void StrikePassiveHit()
        {
            StrikeVictimHitClean?.Invoke(this, null);
        }

        public void StrikePassiveArmorGrazed(bool isMetalArmor)
        {
            StrikeVictimGrazedArmor?.Invoke(this, new ArmorHitEventArgs(isMetalArmor));
        }

        public void StrikePassiveGrazed()
        {
            StrikeVictimGrazedClean?.Invoke(this, null);
        }

        #endregion

        #region Feint

        public void FeintFailure()
        {
            FeintFailed?.Invoke(this, null);
        }

        public void FeintPassiveDefended()
        {
            FeintVictimDefended?.Invoke(this, null);
        }

        public void FeintPassiveResisted()
        {
            FeintVictimResisted?.Invoke(this, null);
        }

        public void FeintPassiveDeceived()
        {
            FeintVictimDeceived?.Invoke(this, null);
        }

        #endregion

        #region Bash

        public void BashFailure()
        {
            BashFailed?.Invoke(this, null);
        }

        /// <summary>
        /// Raises BashResisted, not BashVictimResisted, even though it shares the word Resisted
        /// with BashPassiveResisted.
        /// </summary>
        public void BashActiveResisted()
        {
            BashResisted?.Invoke(this, null);
        }

        public void BashPassiveDefended()
        {
            BashVictimDefended?.Invoke(this, null);
        }

        public void BashPassiveResisted()
        {
            BashVictimResisted?.Invoke(this, null);
        }

        public void BashPassiveSmashed()
        {
            BashVictimSmashed?.Invoke(this, null);
        }

        #endregion

        #region Trick

        public void TrickFailure()
        {
            TrickFailed?.Invoke(this, null);
        }

        /// <summary>
        /// Unlike most actions here, trick has a success signal for the actor as well as a separate
        /// one for the victim.
        /// </summary>
        public void TrickSuccess()
        {
            TrickSucceeded?.Invoke(this, null);
        }

        public void TrickPassiveDeceived()
        {
            TrickVictimDeceived?.Invoke(this, null);
        }

        #endregion

        #region Intimidate

        public void IntimidatePassiveScared()
        {
            IntimidateVictimScared?.Invoke(this, null);
        }

        public void IntimidateFailure()
        {
            IntimidateFailed?.Invoke(this, null);
        }

        #endregion

        #region Recover

        public void RecoverFailure()
        {
            RecoverFailed?.Invoke(this, null);
        }

        public void RecoverSuccess()
        {
            RecoverSucceeded?.Invoke(this, null);
        }

        #endregion

        #region Defensive Focus

        /// <summary>
        /// Only raises DefensiveFocusInitiated and does not change any tracker state.
        /// </summary>
        public void DefensiveFocus()
        {
            DefensiveFocusInitiated?.Invoke(this, null);
        }

        #endregion

        #region Prepare Attack

        /// <summary>
        /// The failure and success signals for prepare attack each raise their own event.
        /// </summary>
        public void PrepareAttackFailure()
        {
            PrepareAttackFailed?.Invoke(this, null);
        }

        public void PrepareAttackSuccess()
        {
            PrepareAttackSucceeded?.Invoke(this, null);
        }

        #endregion

        #region Recoup Focus

        /// <summary>
        /// Only raises RecoupFocusInitiated.
        /// </summary>
        public void RecoupFocus()
        {
            RecoupFocusInitiated?.Invoke(this, null);
        }

        #endregion

        #region Protect Allies

        /// <summary>
        /// Only raises ProtectAlliesInitiated.
        /// </summary>
        public void ProtectAllies()
        {
            ProtectAlliesInitiated?.Invoke(this, null);
        }

        #endregion

        #endregion
    }
}
