/*
 * Drives the clash panel of an engagement. Each Set method switches the step description and the
 * active-side panel for one step: approach, initiative, momentum, advantage or disengage.
 * ShowClashProspect writes both sides' clash totals, updates the presentation manager and
 * remembers the prospect. The remembered prospect lets later step changes recompute the score
 * difference from the new active side's point of view without a new prospect. Canvas groups in
 * hideNoClashGroups are hidden by the approach and disengage steps, and ShowClashProspect shows or
 * hides them according to whether a clash can happen; Show and Hide fade the whole panel through
 * the fader.
 */
using System.Collections.Generic;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class ClashCapacityDisplay : MonoBehaviour
    {
        [SerializeField, Tooltip("Contains the description of the current step of the Engagement (gain momentum, press the advantage...)")]
        private AnimatedTextContainer stepDescription;

        [SerializeField, Tooltip("Description used for the step in which the formations are approaching before " +
            "throwing their missile weapons")]
        private LocalizableText approachStep;
        [SerializeField, Tooltip("Description used for the step in which the initiatie must be seized")]
        private LocalizableText initiativeStep;
        [SerializeField, Tooltip("Description used for the step in which the active party is trying to gain Momentum")]
        private LocalizableText momentumStep;
        [SerializeField, Tooltip("Description used for the step in which the active party is trying to press the Advantage")]
        private LocalizableText advantageStep;
        [SerializeField, Tooltip("Description used for the step in which the formations are disengaging")]
        private LocalizableText disengageStep;

        [SerializeField, Space(10)]
        private TMP_Text txtClashValuePlayer;
        [SerializeField]
        private TMP_Text txtClashValueEnemy;
        [SerializeField]
        private TMP_Text txtClashDifference;

        [SerializeField, Space(10)]
        [Tooltip("The panel showing whether the player or the enemy is the currently active side")]
        private ActiveSideDisplay activeSideDisplay;

        [SerializeField, Space(10)]
        [Tooltip("The UI Element that informs the user that this clash is considered a first impact")]
        private RectTransform firstImpactIndicator;

        [SerializeField, Space(10)]
        private ClashPresentationManager presentationManager;

        [SerializeField, Space(10)]
        private PlainFader fader;

        /// <summary>
        /// Hidden outright by SetApproach and SetDisengage; ClashVisibility turns them back on only
        /// when the latest prospect can clash.
        /// </summary>
        [SerializeField, Tooltip("Canvas groups that must be hidden when the situation will produce no lash")]
        private List<CanvasGroup> hideNoClashGroups;

        /// <summary>
        /// The last prospect passed to ShowClashProspect; until the first call it is null, and the
        /// step setters then leave the difference text as it is.
        /// </summary>
        private ClashProspect currentProspect;

        public void SetApproach()
        {
            activeSideDisplay.Hide();
            firstImpactIndicator.gameObject.SetActive(false);
            stepDescription.ChangeText(approachStep.GetLocalizedText());
            hideNoClashGroups.ForEach(g => CanvasGroupManipulator.Hide(g));
        }

        /// <summary>
        /// At this step the difference is shown from the player's side, as if the player were the
        /// active party.
        /// </summary>
        public void SetInitiative()
        {
            activeSideDisplay.Hide();
            firstImpactIndicator.gameObject.SetActive(false);
            stepDescription.ChangeText(initiativeStep.GetLocalizedText());
            ShowClashValueDifference(currentProspect, true);
        }

        /// <summary>
        /// The active side goes to the side panel and to the difference text in the same call, so
        /// the sign follows the side trying to gain momentum.
        /// </summary>
        public void SetMomentum(bool isPlayerActive)
        {
            stepDescription.ChangeText(momentumStep.GetLocalizedText());
            activeSideDisplay.SetMomentum(isPlayerActive);
            ShowClashValueDifference(currentProspect, isPlayerActive);
        }

        public void SetAdvantage(bool isPlayerActive)
        {
            stepDescription.ChangeText(advantageStep.GetLocalizedText());
            activeSideDisplay.SetAdvantage(isPlayerActive);
            ShowClashValueDifference(currentProspect, isPlayerActive);
        }

        public void SetDisengage()
        {
            activeSideDisplay.Hide();
            firstImpactIndicator.gameObject.SetActive(false);
            stepDescription.ChangeText(disengageStep.GetLocalizedText());
            hideNoClashGroups.ForEach(g => CanvasGroupManipulator.Hide(g));
        }

        /// <summary>
        /// When the prospect cannot clash, the score texts, the difference and the presentation
        /// keep their previous content and are covered by hiding the no-clash groups; the
        /// first-impact flag and the stored prospect are updated in both cases.
        /// </summary>
        public void ShowClashProspect(ClashProspect prospect, bool isForInitiative)
        {
            if (prospect.CanClash)
            {
                var playerScore = prospect.PlayerModifiers.GetTotal();
                var enemyScore = prospect.EnemyModifiers.GetTotal();

                txtClashValuePlayer.text = ReadableValue.NumberToString(playerScore, false);
                txtClashValueEnemy.text = ReadableValue.NumberToString(enemyScore, false);

                // Reads the side last set on activeSideDisplay, so a prospect shown before
                // SetMomentum or SetAdvantage uses whichever side the panel held at that moment.
                ShowClashValueDifference(prospect, activeSideDisplay.IsPlayerActive);

                presentationManager.UpdatePresentation(prospect, isForInitiative);
            }

            firstImpactIndicator.gameObject.SetActive(prospect.IsFirstImpact);

            // Must be stored before ClashVisibility, which reads it.
            currentProspect = prospect;

            ClashVisibility();
        }

        public void Hide()
        {
            fader.InstantHide();
        }

        /// <summary>
        /// The fade runs as a coroutine on this component, so its game object has to be active for
        /// Show to start it.
        /// </summary>
        public void Show()
        {
            StartCoroutine(fader.Show());
        }

        /// <summary>
        /// The difference is player minus enemy, negated when the enemy is active, so it is read
        /// from the active side's view: a player total of 12 and an enemy total of 9 give 3 with
        /// the player active and -3 with the enemy active.
        /// </summary>
        private void ShowClashValueDifference(ClashProspect prospect, bool isPlayerAttacker)
        {
            if (prospect == null)
            {
                return;
            }

            var playerScore = prospect.PlayerModifiers.GetTotal();
            var enemyScore = prospect.EnemyModifiers.GetTotal();

            var difference = playerScore - enemyScore;

            if (!isPlayerAttacker)
            {
                difference = -difference;
            }

            txtClashDifference.text = ReadableValue.NumberToString(difference, true);
        }

        /// <summary>
        /// Relies on currentProspect being set; its only caller assigns it just before the call.
        /// </summary>
        private void ClashVisibility()
        {
            foreach (var group in hideNoClashGroups)
            {
                if (currentProspect.CanClash)
                {
                    CanvasGroupManipulator.Show(group);
                }
                else
                {
                    CanvasGroupManipulator.Hide(group);
                }
            }
        }


        private void OnValidate()
        {
            
        }
    }
}
