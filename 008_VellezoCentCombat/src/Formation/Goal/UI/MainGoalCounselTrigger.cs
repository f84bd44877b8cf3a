namespace Vellezo.Cent.Combat.Formation.Goal.UI
{
    using System;
    using Vellezo.Cent.Common.Counsels;
    using UnityEngine;

    /// <summary>
    /// Triggers a counsel event in a counsel giver for the main goal of battle.
    /// </summary>
    [RequireComponent(typeof(ICounselTrigger))]
    public class MainGoalCounselTrigger : MonoBehaviour
    {
        [SerializeField]
        private BattleGoalView goalView;

        private ICounselTrigger trigger;

        private void Awake()
        {
            // RequireComponent ensures the trigger exists on the same object when Awake looks it
            // up.
            this.trigger = this.GetComponent<ICounselTrigger>();

            // Subscribing in Awake means the goal view must be assigned before this object wakes,
            // or the lookup fails.
            this.goalView.GoalViewOpened += this.GoalView_GoalViewOpened;
        }

        private void GoalView_GoalViewOpened(object sender, EventArgs e)
        {
            this.trigger.RequestCounsel();
        }

        private void OnValidate()
        {
        }
    }
}
