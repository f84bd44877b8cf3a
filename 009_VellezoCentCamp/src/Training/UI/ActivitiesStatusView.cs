/*
 * Unity view that shows the administration, nurturing and duties scores and the education
 * progress, each forwarded to a child display. Awake sets the three score displays to the chores
 * range before any score is shown. Close only raises DestroyRequested; whoever handles that event
 * decides whether to call Destroy, which removes the whole game object.
 */
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UI.Fading;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class ActivitiesStatusView : MonoBehaviour, IActivitiesStatusView, IFadeoutDestroyable
    {
        [SerializeField]
        WholeScoreDisplay administrationDisplay;
        [SerializeField]
        WholeScoreDisplay nurturingDisplay;
        [SerializeField]
        WholeScoreDisplay dutiesDisplay;
        [SerializeField]
        EducationDisplay educationDisplay;
        [SerializeField]
        ChoresConfiguration choresSettings;

        [Header("Controls")]
        [SerializeField]
        bool hasBtnClose;
        [SerializeField]
        Button btnClose;

        public void ShowAdministration(int score)
        {
            administrationDisplay.DisplayScore(score);
        }

        public void ShowNurturing(int score)
        {
            nurturingDisplay.DisplayScore(score);
        }
        public void ShowDuties(int score)
        {
            dutiesDisplay.DisplayScore(score);
        }

        public void ShowEducation(EducationDisplayInfo displayData)
        {
            educationDisplay.DisplayEducation(displayData.CurrentProgress, displayData.RequirementForNextImprovement, displayData.ImprovementsDone);
        }
        public event EventHandler? DestroyRequested;
        public void Destroy()
        {
            // With an argument this call resolves to UnityEngine.Object.Destroy, not to this
            // parameterless method.
            Destroy(gameObject);
        }
        public void Close()
        {
            DestroyRequested?.Invoke(this, null!);
        }


        void Awake()
        {
            administrationDisplay.InitRange(choresSettings.Range);
            nurturingDisplay.InitRange(choresSettings.Range);
            dutiesDisplay.InitRange(choresSettings.Range);

            // btnClose is wired up only when hasBtnClose is set, so otherwise it may be left
            // unassigned.
            if (hasBtnClose)
            {
                btnClose.onClick.AddListener(Close);
            }
        }

        void OnValidate()
        {
        }
    }
}
