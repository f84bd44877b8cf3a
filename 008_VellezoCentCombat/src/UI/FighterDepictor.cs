/*
 * Turns the combat events of one fighter into on-screen feedback. LoadDepictionSignaller
 * subscribes a handler to every event of a DepictionSignaller, and each handler forwards to one of
 * four serialized views. Pre-round events drive the PreRoundHighlighter, highlight requests drive
 * the ActionHighlighter, action openings fill the OpeningOutputDisplay, and each action outcome
 * becomes one call on the FighterActionDepictor. Only one signaller is held at a time, so
 * UnloadDepictionSignaller must run before another is loaded. Unloading removes the same handlers,
 * hides all action highlights at once and forgets the signaller.
 */
using System;
using UnityEngine;
using Vellezo.Cent.Combat.Fighters.Depiction;
using Vellezo.Cent.Combat.Actions.Outcome.Output;

namespace Vellezo.Cent.Combat.UI
{
    public class FighterDepictor : MonoBehaviour
    {
        /// <summary>
        /// Shows the title, modifier headlines and loss divisors of an action as it opens. It is
        /// filled by ActionOpeningLaunched and cleared when active highlighting is cancelled.
        /// </summary>
        [SerializeField] private OpeningOutputDisplay openingDisplay = null;
        /// <summary>
        /// Shows and hides the active and passive highlights. On unload it also hides every
        /// highlight at once, so none outlives its signaller.
        /// </summary>
        [SerializeField] private ActionHighlighter actionHighlighter = null;
        /// <summary>
        /// Fades a highlight in while the fighter's pre-round phase runs and out when that phase
        /// ends.
        /// </summary>
        [SerializeField] private PreRoundHighlighter preRoundHighlighter = null;
        /// <summary>
        /// Receives every action-outcome event as a Depict call. Strike hits on armour also pass on
        /// whether the armour is metal.
        /// </summary>
        [SerializeField] private FighterActionDepictor fighterAnimationDepictor = null;

        /// <summary>
        /// The signaller whose events are subscribed; it is null before the first load and after
        /// each unload. UnloadDepictionSignaller reads it without a null check, so unload may only
        /// run while a signaller is loaded.
        /// </summary>
        private DepictionSignaller currentSignaller = null;

        /// <summary>
        /// Stores the signaller and subscribes one handler per event. A second call with no unload
        /// in between leaves the first signaller's handlers attached and drops the reference needed
        /// to remove them, so loads and unloads must alternate.
        /// </summary>
        public void LoadDepictionSignaller(DepictionSignaller depictionSignaller)
        {
            currentSignaller = depictionSignaller;

            // Pre-round start and finish switch the pre-round highlight on and off.
            currentSignaller.PreRoundStarted += CurrentSignaller_PreRoundStarted;
            currentSignaller.PreRoundFinished += CurrentSignaller_PreRoundFinished;

            // Active and passive highlighting each arrive as a request and cancel pair.
            currentSignaller.HighlightingActiveRequested += DepictionSignaller_HighlightingActiveRequested;
            currentSignaller.HighlightingActiveCancelled += DepictionSignaller_HighlightingActiveCancelled;

            currentSignaller.HighlightingPassiveRequested += DepictionSignaller_HighlightingPassiveRequested;
            currentSignaller.HighlightingPassiveCancelled += DepictionSignaller_HighlightingPassiveCancelled;

            // This event carries the action's opening data, while the other events carry plain
            // EventArgs or armour data.
            currentSignaller.ActionOpeningLaunched += CurrentSignaller_ActionOpeningLaunched;

            // From here on, each outcome event maps one to one onto a FighterActionDepictor
            // method, grouped by kind of action.
            currentSignaller.BashFailed += CurrentSignaller_BashFailed;
            currentSignaller.BashResisted += CurrentSignaller_BashResisted;
            currentSignaller.BashVictimDefended += CurrentSignaller_BashVictimDefended;
            currentSignaller.BashVictimResisted += CurrentSignaller_BashVictimResisted;
            currentSignaller.BashVictimSmashed += CurrentSignaller_BashVictimSmashed;
            currentSignaller.DefensiveFocusInitiated += CurrentSignaller_DefensiveFocusInitiated;

            currentSignaller.FeintFailed += CurrentSignaller_FeintFailed;
            currentSignaller.FeintVictimDeceived += CurrentSignaller_FeintVictimDeceived;
            currentSignaller.FeintVictimDefended += CurrentSignaller_FeintVictimDefended;
            currentSignaller.FeintVictimResisted += CurrentSignaller_FeintVictimResisted;

            currentSignaller.IntimidateFailed += CurrentSignaller_IntimidateFailed;
            currentSignaller.IntimidateVictimScared += CurrentSignaller_IntimidateVictimScared;

            currentSignaller.PrepareAttackFailed += CurrentSignaller_PrepareAttackFailed;
            currentSignaller.PrepareAttackSucceeded += CurrentSignaller_PrepareAttackSucceeded;

            currentSignaller.ProtectAlliesInitiated += CurrentSignaller_ProtectAlliesInitiated;

            currentSignaller.RecoupFocusInitiated += CurrentSignaller_RecoupFocusInitiated;
            currentSignaller.RecoverFailed += CurrentSignaller_RecoverFailed;
            currentSignaller.RecoverSucceeded += CurrentSignaller_RecoverSucceeded;

            // Strike outcomes are the most graded: failed, defended, hard pressed, grazed or hit.
            // Grazes and hits are each split into armour and clean cases.
            currentSignaller.StrikeFailed += CurrentSignaller_StrikeFailed;
            currentSignaller.StrikeVictimDefended += CurrentSignaller_StrikeVictimDefended;
            currentSignaller.StrikeVictimGrazedArmor += CurrentSignaller_StrikeVictimGrazedArmor;
            currentSignaller.StrikeVictimGrazedClean += CurrentSignaller_StrikeVictimGrazedClean;
            currentSignaller.StrikeVictimHardPressed += CurrentSignaller_StrikeVictimHardPressed;
            currentSignaller.StrikeVictimHitArmor += CurrentSignaller_StrikeVictimHitArmor;
            currentSignaller.StrikeVictimHitClean += CurrentSignaller_StrikeVictimHitClean;

            currentSignaller.TrickFailed += CurrentSignaller_TrickFailed;
            currentSignaller.TrickSucceeded += CurrentSignaller_TrickSucceeded;
            currentSignaller.TrickVictimDeceived += CurrentSignaller_TrickVictimDeceived;
        }

        /// <summary>
        /// Removes exactly the handlers LoadDepictionSignaller added. An event added there must
        /// also be removed here, or the signaller keeps a reference to this component and keeps
        /// calling it.
        /// </summary>
        public void UnloadDepictionSignaller()
        {
            currentSignaller.PreRoundStarted -= CurrentSignaller_PreRoundStarted;
            currentSignaller.PreRoundFinished -= CurrentSignaller_PreRoundFinished;

            currentSignaller.HighlightingActiveRequested -= DepictionSignaller_HighlightingActiveRequested;
            currentSignaller.HighlightingActiveCancelled -= DepictionSignaller_HighlightingActiveCancelled;

            currentSignaller.HighlightingPassiveRequested -= DepictionSignaller_HighlightingPassiveRequested;
            currentSignaller.HighlightingPassiveCancelled -= DepictionSignaller_HighlightingPassiveCancelled;

            currentSignaller.ActionOpeningLaunched -= CurrentSignaller_ActionOpeningLaunched;

            currentSignaller.BashFailed -= CurrentSignaller_BashFailed;
            currentSignaller.BashResisted -= CurrentSignaller_BashResisted;
            currentSignaller.BashVictimDefended -= CurrentSignaller_BashVictimDefended;
            currentSignaller.BashVictimResisted -= CurrentSignaller_BashVictimResisted;
            currentSignaller.BashVictimSmashed -= CurrentSignaller_BashVictimSmashed;
            currentSignaller.DefensiveFocusInitiated -= CurrentSignaller_DefensiveFocusInitiated;

            currentSignaller.FeintFailed -= CurrentSignaller_FeintFailed;
            currentSignaller.FeintVictimDeceived -= CurrentSignaller_FeintVictimDeceived;
            currentSignaller.FeintVictimDefended -= CurrentSignaller_FeintVictimDefended;
            currentSignaller.FeintVictimResisted -= CurrentSignaller_FeintVictimResisted;

            currentSignaller.IntimidateFailed -= CurrentSignaller_IntimidateFailed;
            currentSignaller.IntimidateVictimScared -= CurrentSignaller_IntimidateVictimScared;

            currentSignaller.PrepareAttackFailed -= CurrentSignaller_PrepareAttackFailed;
            currentSignaller.PrepareAttackSucceeded -= CurrentSignaller_PrepareAttackSucceeded;

            currentSignaller.ProtectAlliesInitiated -= CurrentSignaller_ProtectAlliesInitiated;

            currentSignaller.RecoupFocusInitiated -= CurrentSignaller_RecoupFocusInitiated;
            currentSignaller.RecoverFailed -= CurrentSignaller_RecoverFailed;
            currentSignaller.RecoverSucceeded -= CurrentSignaller_RecoverSucceeded;

            currentSignaller.StrikeFailed -= CurrentSignaller_StrikeFailed;
            currentSignaller.StrikeVictimDefended -= CurrentSignaller_StrikeVictimDefended;
            currentSignaller.StrikeVictimGrazedArmor -= CurrentSignaller_StrikeVictimGrazedArmor;
            currentSignaller.StrikeVictimGrazedClean -= CurrentSignaller_StrikeVictimGrazedClean;
            currentSignaller.StrikeVictimHardPressed -= CurrentSignaller_StrikeVictimHardPressed;
            currentSignaller.StrikeVictimHitArmor -= CurrentSignaller_StrikeVictimHitArmor;
            currentSignaller.StrikeVictimHitClean -= CurrentSignaller_StrikeVictimHitClean;

            currentSignaller.TrickFailed -= CurrentSignaller_TrickFailed;
            currentSignaller.TrickSucceeded -= CurrentSignaller_TrickSucceeded;
            currentSignaller.TrickVictimDeceived -= CurrentSignaller_TrickVictimDeceived;

            // Hides any highlight still on screen without a fade, because no cancel event can
            // arrive once the handlers are gone.
            actionHighlighter.InstantHideAll();

            // Marks the depictor as unloaded. A further unload with no load in between throws a
            // NullReferenceException on the first unsubscribe.
            currentSignaller = null;
        }

        /// <summary>
        /// Starts the highlight fade-in; the fader coroutine runs on the PreRoundHighlighter.
        /// </summary>
        private void CurrentSignaller_PreRoundStarted(object sender, EventArgs e)
        {
            preRoundHighlighter.Highlight();
        }

        private void CurrentSignaller_PreRoundFinished(object sender, EventArgs e)
        {
            preRoundHighlighter.StopHighlighting();
        }

        private void DepictionSignaller_HighlightingActiveRequested(object sender, EventArgs e)
        {
            actionHighlighter.HighlightActive();
        }

        /// <summary>
        /// Cancelling the active highlight also clears the opening output, so the title and
        /// headlines added by ActionOpeningLaunched go away with the highlight. Cancelling the
        /// passive highlight leaves the opening output alone.
        /// </summary>
        private void DepictionSignaller_HighlightingActiveCancelled(object sender, EventArgs e)
        {
            actionHighlighter.HideActive();
            openingDisplay.CloseOpeningOutput();
        }

        private void DepictionSignaller_HighlightingPassiveRequested(object sender, EventArgs e)
        {
            actionHighlighter.HiglightPassive();
        }

        private void DepictionSignaller_HighlightingPassiveCancelled(object sender, EventArgs e)
        {
            actionHighlighter.HidePassive();
        }

        /// <summary>
        /// Passes the opening straight on. The display appends modifier headlines, so the previous
        /// action's headlines are only gone if the active-cancel handler has already cleared them.
        /// </summary>
        private void CurrentSignaller_ActionOpeningLaunched(object sender, ActionOpeningOutput actionOpening)
        {
            openingDisplay.DisplayOpeningOutput(actionOpening);
        }

        /// <summary>
        /// Each of the five bash outcomes plays its own depiction; the signaller decides which one
        /// is raised.
        /// </summary>
        private void CurrentSignaller_BashFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictBashFailed();
        }

        private void CurrentSignaller_BashResisted(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictBashResisted();
        }

        private void CurrentSignaller_BashVictimDefended(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictBashVictimDefended();
        }

        private void CurrentSignaller_BashVictimResisted(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictBashVictimResisted();
        }

        private void CurrentSignaller_BashVictimSmashed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictBashVictimSmashed();
        }

        /// <summary>
        /// Defensive focus is subscribed with the bash group but has a depiction of its own.
        /// </summary>
        private void CurrentSignaller_DefensiveFocusInitiated(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictDefensiveFocusInitiated();
        }

        /// <summary>
        /// Feint outcomes: the feint failed, or the victim was deceived, defended or resisted.
        /// </summary>
        private void CurrentSignaller_FeintFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictFeintFailed();
        }

        private void CurrentSignaller_FeintVictimDeceived(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictFeintVictimDeceived();
        }

        private void CurrentSignaller_FeintVictimDefended(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictFeindDefended();
        }

        private void CurrentSignaller_FeintVictimResisted(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictFeintVictimResisted();
        }

        /// <summary>
        /// Intimidation either fails or scares the victim.
        /// </summary>
        private void CurrentSignaller_IntimidateFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictIntimidateFailed();
        }

        private void CurrentSignaller_IntimidateVictimScared(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictIntimidateVictimScared();
        }

        private void CurrentSignaller_PrepareAttackFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictPrepareAttackFailed();
        }

        private void CurrentSignaller_PrepareAttackSucceeded(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictPrepareAttackSucceeded();
        }

        private void CurrentSignaller_ProtectAlliesInitiated(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictProtectAlliesInitiated();
        }

        private void CurrentSignaller_RecoupFocusInitiated(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictRecoupFocusInitiated();
        }

        private void CurrentSignaller_RecoverFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictRecoverFailed();
        }

        private void CurrentSignaller_RecoverSucceeded(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictRecoverSucceeded();
        }

        private void CurrentSignaller_StrikeFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictStrikeFailed();
        }

        /// <summary>
        /// A defended strike maps onto the general DepictDefended call rather than one with a
        /// strike-specific name.
        /// </summary>
        private void CurrentSignaller_StrikeVictimDefended(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictDefended();
        }

        /// <summary>
        /// A graze on armour forwards ArmorHitEventArgs.IsMetal, so the depiction can differ
        /// between metal and non-metal armour.
        /// </summary>
        private void CurrentSignaller_StrikeVictimGrazedArmor(object sender, ArmorHitEventArgs e)
        {
            fighterAnimationDepictor.DepictVictimPartialArmorHit(e.IsMetal);
        }

        /// <summary>
        /// A clean graze involves no armour, so plain EventArgs is enough here.
        /// </summary>
        private void CurrentSignaller_StrikeVictimGrazedClean(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictVictimPartialHit();
        }

        private void CurrentSignaller_StrikeVictimHardPressed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictVictimHardPressed();
        }

        /// <summary>
        /// A full armour hit also forwards IsMetal. It pairs with DepictVictimArmorHit, just as the
        /// graze pairs with DepictVictimPartialArmorHit.
        /// </summary>
        private void CurrentSignaller_StrikeVictimHitArmor(object sender, ArmorHitEventArgs e)
        {
            fighterAnimationDepictor.DepictVictimArmorHit(e.IsMetal);
        }

        private void CurrentSignaller_StrikeVictimHitClean(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictVictimHit();
        }

        /// <summary>
        /// Trick has three outcomes, and success and a deceived victim arrive as separate events.
        /// </summary>
        private void CurrentSignaller_TrickFailed(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictTrickFailed();
        }

        private void CurrentSignaller_TrickSucceeded(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictTrickSucceeded();
        }

        private void CurrentSignaller_TrickVictimDeceived(object sender, EventArgs e)
        {
            fighterAnimationDepictor.DepictTrickVictimDeceived();
        }

        private void OnValidate()
        {
        }
    }
}
