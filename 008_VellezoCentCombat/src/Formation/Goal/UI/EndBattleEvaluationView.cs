namespace Vellezo.Cent.Combat.Formation.Goal.UI
{
    using System;
    using Vellezo.Cent.Common.UI;
    using Vellezo.Cent.Common.UI.Fading;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// View for the final assessment on the end of the character's battle.
    /// </summary>
    public class EndBattleEvaluationView : MonoBehaviour, IEndBattleEvaluationView, IFadeoutDestroyable
    {
        [SerializeField]
        private DelayedButton closer;

        [SerializeField]
        private BattleGoalView goalStandardDisplay;

        [SerializeField]
        private BattleGoalConsequenceDisplay goalConsequenceDisplay;

        public event EventHandler DestroyRequested;

        public event EventHandler CloseRequested
        {
            // Close subscriptions go straight to the delayed button, so clicks arrive only once
            // that button allows them.
            add => this.closer.Clicked += value;
            remove => this.closer.Clicked -= value;
        }

        /// <summary>
        /// Display status.
        /// </summary>
        /// <param name="status">Goal status.</param>
        public void DisplayStatus(BattleGoalStatus status)
        {
            this.goalStandardDisplay.ShowStatus(status);
        }

        /// <summary>
        /// Display consequence
        /// </summary>
        /// <param name="result">Goal evluation results.</param>
        /// <param name="alterationCaesarOpinion">Alteration in the Caesar opinion the player's character has.</param>
        /// <param name="alterationValor">Alteration in the player's characters's valor.</param>
        public void DisplayConsequence(BattleGoalResult result, int alterationCaesarOpinion, int alterationValor)
        {
            this.goalConsequenceDisplay.DisplayResult(result, alterationCaesarOpinion, alterationValor);
        }

        /// <summary>
        /// Close this view.
        /// </summary>
        public void Close()
        {
            // Close does not destroy the object itself; it asks the listener of DestroyRequested,
            // which may fade out first and then call Destroy.
            this.DestroyRequested?.Invoke(this, null);
        }

        /// <summary>
        /// Destroy this view's game object.
        /// </summary>
        public void Destroy()
        {
            Destroy(this.gameObject);
        }

        private void OnValidate()
        {
        }
    }
}
