/*
 * Fills the goal message and numeric details from a status, then raises GoalViewOpened, which
 * MainGoalCounselTrigger uses to request counsel. The close button destroys the whole game object.
 */
namespace Vellezo.Cent.Combat.Formation.Goal.UI
{
    using System;
    using Vellezo.Cent.Combat.Formation.Goal.Messages;
    using TMPro;
    using UnityEngine;
    using UnityEngine.UI;

    /// <summary>
    /// View for the main goal of battle and its status.
    /// </summary>
    public class BattleGoalView : MonoBehaviour, IBattleGoalView
    {
        [SerializeField]
        private TMP_Text txtMessage;

        [SerializeField]
        private BattleGoalDetail details;

        [SerializeField]
        private Button btnClose;

        [Space(10)]
        [SerializeField]
        private GoalMessageProducer messageProducer;

        public event EventHandler GoalViewOpened;

        /// <summary>
        /// Show the status of a battle's goal.
        /// </summary>
        /// <param name="status">Goal status.</param>
        public void ShowStatus(BattleGoalStatus status)
        {
            string message = this.messageProducer.ProduceGoalMessage(status);
            this.txtMessage.SetText(message);
            this.details.ShowStatus(status);

            // Raised only after the text and details are filled, with null event args. It fires on
            // every ShowStatus call, not only the first.
            this.GoalViewOpened?.Invoke(this, null);
        }

        private void Awake()
        {
            // Destroying the object rather than hiding it means showing the goal again needs a new
            // instance.
            this.btnClose.onClick.AddListener(() => { Destroy(this.gameObject); });
        }

        private void OnValidate()
        {
        }
    }
}
