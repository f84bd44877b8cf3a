/*
 * Renders a goal status as two cohesion numbers plus a satisfied or not-satisfied icon for each
 * side. All four are refreshed together in ShowStatus.
 */
namespace Vellezo.Cent.Combat.Formation.Goal.UI
{
    using Vellezo.Cent.Common.Utils;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// Numeric representations of battle goal status.
    /// </summary>
    public class BattleGoalDetail : MonoBehaviour
    {
        [SerializeField]
        private TMP_Text txtCohesionPlayer;

        [SerializeField]
        private TMP_Text txtCohesionEnemy;

        [SerializeField]
        [Tooltip("Shows whether the player's Cohesion is satisfying the minimum goal")]
        private Image imgStatusPlayer;

        [SerializeField]
        [Tooltip("Shows whether the enemy's Cohesion is satisfying the minimum goal")]
        private Image imgStatusEnemy;

        /// <summary>
        /// Both sprites need to be assigned in the inspector, because SelectSatisfied copies
        /// whichever one applies straight onto the image.
        /// </summary>
        [SerializeField]
        private Sprite satisfied;

        [SerializeField]
        private Sprite notSatisfied;

        /// <summary>
        /// Display status.
        /// </summary>
        /// <param name="status">Battle's goal status.</param>
        public void ShowStatus(BattleGoalStatus status)
        {
            this.txtCohesionPlayer.SetText(ReadableValue.NumberToString(status.CohesionPlayer, false));
            this.txtCohesionEnemy.SetText(ReadableValue.NumberToString(status.CohesionEnemy, false));

            // The player icon compares player cohesion against enemy cohesion, and the enemy icon
            // compares enemy cohesion against the minimum goal. E.g. with goal 40, player 60 and
            // enemy 45, the player shows satisfied and the enemy shows not satisfied.
            this.SelectSatisfied(this.imgStatusPlayer, status.IsPlayerSatisfied);
            this.SelectSatisfied(this.imgStatusEnemy, status.IsEnemySatisfied);
        }

        private void SelectSatisfied(Image statusImage, bool isSatisfied)
        {
            statusImage.sprite = isSatisfied ? this.satisfied : this.notSatisfied;
        }

        private void OnValidate()
        {
        }
    }
}
