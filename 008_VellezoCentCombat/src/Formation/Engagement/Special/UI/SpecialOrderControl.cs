using Vellezo.Cent.Combat.Formation.Battalions.Commitments;
using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Combat.Formation.Engagement.Special.UI
{
    /// <summary> Common ground for all special order controls </summary>
    public abstract class SpecialOrderControl : MonoBehaviour
    {
        [SerializeField]
        protected Toggle tglControl;

        /// <summary>
        /// Once set, this flag is never cleared here. Commitment changes stop affecting the control
        /// afterwards.
        /// </summary>
        private bool isDepleted;
        
        /// <summary>
        /// Each flag locks the control on its own. Interactability needs both to be false.
        /// </summary>
        private bool isPlayerCommitmentForbidden;
        private bool isEnemyCommitmentForbidden;
        private ISpecialOrderConfiguration baseSettings;
        private CommitmentTracker commitmentStatusPlayer;
        private CommitmentTracker commitmentStatusEnemy;

        /// <summary> Own formation's strategy </summary>
        public abstract string SpecialOrderId
        { get; }

        /// <summary> Since it's an abstract class, it will be the responsibility of derived children to call this </summary>
        protected abstract void Awake();

        /// <summary> Since it's an abstract class, it will be the responsibility of derived children to call this </summary>
        protected abstract void ToggleChanged(bool value);

        /// <summary> To be called when a player line is set on the battlefield </summary>
        public virtual void LoadPlayerFormation(PlayerFightingUnit playerFormation)
        {
            // Evaluates before subscribing, so the current commitment applies straight away, not
            // only at the next change.
            commitmentStatusPlayer = playerFormation.Battalion.CommitmentStatus;
            EvaluatePlayerCommitment();
            commitmentStatusPlayer.CommitmentChanged += CommitmentStatusPlayer_CommitmentChanged;
        }

        /// <summary> To be called when the enemy line is set on the battlefield </summary>
        public virtual void LoadEnemyCommitment(CommitmentTracker commitmentStatus)
        {
            commitmentStatusEnemy = commitmentStatus;
            EvaluateEnemyCommitment();
            commitmentStatusEnemy.CommitmentChanged += CommitmentStatusEnemy_CommitmentChanged;
        }

        /// <summary> To be called when the player unit is destroyed from the battlefield </summary>
        public virtual void UnloadPlayerFormation()
        {
            // Expects an earlier LoadPlayerFormation. With no tracker loaded, the field is null
            // and this throws.
            commitmentStatusPlayer.CommitmentChanged -= CommitmentStatusPlayer_CommitmentChanged;
            commitmentStatusPlayer = null;
        }

        /// <summary> To be called when the enemy unit is destroyed from the battlefield </summary>
        public virtual void UnloadEnemyCommitment()
        {
            // Expects an earlier LoadEnemyCommitment. With no tracker loaded, the field is null
            // and this throws.
            commitmentStatusEnemy.CommitmentChanged -= CommitmentStatusEnemy_CommitmentChanged;
            commitmentStatusEnemy = null;
        }

        /// <summary> For any external object to set this control off </summary>
        public void UnsetControl()
        {
            // Unity fires onValueChanged only if the toggle was on, so the deactivation event
            // fires only then.
            tglControl.isOn = false;
        }

        /// <summary> For the effects of this control to have no use </summary>
        public void SetDepleted()
        {
            isDepleted = true;
            // Leaves isOn unchanged, so an order already active stays active after depletion.
            tglControl.interactable = false;
        }

        /// <summary>
        /// Derived Awake must call this. The evaluate methods read baseSettings, so a formation
        /// loaded before Awake would hit null.
        /// </summary>
        protected void AwakeInit(ISpecialOrderConfiguration baseSettings)
        {
            this.baseSettings = baseSettings;
            tglControl.onValueChanged.AddListener(ToggleChanged);
        }

        private void CommitmentStatusPlayer_CommitmentChanged(object sender, EventArgs e)
        {
            EvaluatePlayerCommitment();
        }

        private void CommitmentStatusEnemy_CommitmentChanged(object sender, EventArgs e)
        {
            EvaluateEnemyCommitment();
        }

        private void EvaluatePlayerCommitment()
        {
            // A depleted control stays locked whatever the commitments are.
            if (isDepleted) { return; }

            isPlayerCommitmentForbidden = baseSettings.ForbiddenCommitments.Contains(commitmentStatusPlayer.Commitment);
            RefreshInteractability();
        }

        private void EvaluateEnemyCommitment()
        {
            if (isDepleted) { return; }

            // The enemy check uses its own list, separate from the player's forbidden commitments.
            isEnemyCommitmentForbidden = baseSettings.ForbiddenOpponentCommitments.Contains(commitmentStatusEnemy.Commitment);
            RefreshInteractability();
        }

        private void RefreshInteractability()
        {
            tglControl.interactable = !isPlayerCommitmentForbidden && !isEnemyCommitmentForbidden;
            // Turning off a control that just locked runs ToggleChanged(false), so the
            // deactivation event still goes out.
            if (!tglControl.interactable && tglControl.isOn) { tglControl.isOn = false; }
        }

        #region DEBUG

        protected virtual void OnValidate()
        {
        }
        #endregion
    }
}
