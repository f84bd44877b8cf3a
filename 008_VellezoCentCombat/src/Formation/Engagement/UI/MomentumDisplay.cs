/*
 * Shows the player's and the enemy's Momentum values. SetMomentum writes a new value and makes it
 * fully visible while hiding the "past" marker. UnsetMomentum dims both the value and its marker
 * to momentumPastAlpha, showing that the figure belongs to the last turn and a new one is about to
 * be rolled. Start hides both past markers, so they appear only after an Unset.
 * SuperiorityHighlight updates both sides' highlighters from two independent flags.
 */
using Vellezo.Cent.Common.UI;
using UnityEngine;

namespace Vellezo.Cent.Combat.Formation.Engagement.UI
{
    public class MomentumDisplay : MonoBehaviour
    {
        [SerializeField] private AnimatedTextContainer playerMomentumContainer = default;
        [SerializeField] private AnimatedTextContainer enemyMomentumContainer = default;
        [SerializeField] [Tooltip("Canvas Group of the player's Momentum value")] 
        private CanvasGroup cgMomentumPlayer = default;
        [SerializeField] [Tooltip("Canvas Group of the enemy's Momentum value")] 
        private CanvasGroup cgMomentumEnemy = default;
        [SerializeField] [Tooltip("Canvas Group of the element showing that the actual Momentum value of the player is about to be rolled")] 
        private CanvasGroup cgPastPlayer = default;
        [SerializeField] [Tooltip("Canvas Group of the element showing that the actual Momentum value of the enemy is about to be rolled")] 
        private CanvasGroup cgPastEnemy = default;
        [SerializeField] [Tooltip("Alpha value indicating that the Momentum indicated was valid for the last turn and the new value is about to be rolled")]
        private float momentumPastAlpha = default;
        [SerializeField] private MomentumSuperiorityHighlighter playerSuperiorityHighlighter = default;
        [SerializeField] private MomentumSuperiorityHighlighter enemySuperiorityHighlighter = default;

        public void SetMomentumPlayer(int momentum)
        {
            // Visibility is reset before the text changes, so a value that an Unset call dimmed
            // becomes fully shown again along with the new number.
            ActualMomentumVisibility(cgMomentumPlayer, cgPastPlayer);
            playerMomentumContainer.ChangeText(momentum);
        }

        public void SetMomentumEnemy(int momentum)
        {
            ActualMomentumVisibility(cgMomentumEnemy, cgPastEnemy);
            enemyMomentumContainer.ChangeText(momentum);
        }

        public void UnsetMomentumPlayer()
        {
            UnsetMomentumText(cgMomentumPlayer, cgPastPlayer);
        }

        public void UnsetMomentumEnemy()
        {
            UnsetMomentumText(cgMomentumEnemy, cgPastEnemy);
        }

        /// <summary>
        /// The two flags are independent: true, true highlights both sides, and false, false
        /// returns both to normal.
        /// </summary>
        public void SuperiorityHighlight(bool isPlayer, bool isEnemy)
        {
            SuperiorityHighlight(playerSuperiorityHighlighter, isPlayer);
            SuperiorityHighlight(enemySuperiorityHighlighter, isEnemy);
        }

        private void Start()
        {
            CanvasGroupManipulator.Hide(cgPastPlayer);
            CanvasGroupManipulator.Hide(cgPastEnemy);
        }

        /// <summary>
        /// Each call starts a new transition in the highlighter, even if it is already in the
        /// requested state.
        /// </summary>
        private void SuperiorityHighlight(MomentumSuperiorityHighlighter superiorityHighlighter, bool highlight)
        {
            if (highlight) { superiorityHighlighter.Highlight(); }
            else { superiorityHighlighter.ToNormal(); }
        }

        private void UnsetMomentumText(CanvasGroup cgMomentum, CanvasGroup cgPastHighlighter)
        {
            // The past marker is raised to the same alpha as the dimmed value instead of to full
            // visibility, so the two read as one faded pair.
            cgMomentum.alpha = momentumPastAlpha;
            cgPastHighlighter.alpha = momentumPastAlpha;
        }

        private void ActualMomentumVisibility(CanvasGroup cgMomentum, CanvasGroup cgPastHighlighter)
        {
            CanvasGroupManipulator.MakeOnlyVisible(cgMomentum);
            CanvasGroupManipulator.Hide(cgPastHighlighter);
        }

        private void OnValidate()
        {

        }
    }
}
