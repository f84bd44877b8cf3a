/*
 * One person's row in the specialization screen. It shows the person's name, stress, stress
 * efficiency, chosen specialization and an ignored-specialization warning, and passes the row's
 * user actions outward. Events from the specialization toggle group and the details button are
 * re-raised with the stored person id attached, so a single listener can serve many rows.
 * InitPersonData must run first, since it sets the id and attaches the handlers.
 */
using Vellezo.Cent.Camp.Training.Stress.UI;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
    public class PersonSpecializationDisplay : MonoBehaviour
    {
        [SerializeField]
        SpecializationToggleGroup specializationSelector;
        [SerializeField]
        TrainingEfficiencyDisplay trainingEfficiencyDisplay;
        /// <summary>
        /// Button to show additional statistics like attributes and recent trend of statistics in a graph
        /// </summary>
        [SerializeField]
        Button btnDetails;
        
        /// <summary>
        /// The icon shown to warn the user that the Specialization is being ignored
        /// </summary>
        [SerializeField, Tooltip("The icon shown to warn the user that the Specialization is being ignored")]
        Image imgWarningIgnored;

        /// <summary>
        /// Set by InitPersonData and sent with every outgoing event; it stays 0 until then.
        /// </summary>
        long personId;

        public event EventHandler<ActivateSpecializationEventArgs>? SpecializationActivating;
        public event EventHandler<long>? AllSpecializationsDectivating;
        public event EventHandler<long>? DetailsRequested;

        public void InitPersonData(SpecializationDisplayData personDisplayData)
        {
            personId = personDisplayData.Id;

            trainingEfficiencyDisplay.SetTitle(personDisplayData.Name);
            trainingEfficiencyDisplay.SetStress(personDisplayData.Stress);
            trainingEfficiencyDisplay.SetTrainingEfficiency(personDisplayData.StressEfficiency);
            SetSpecialization(personDisplayData.Specialization);
            SetIgnoredWarning(personDisplayData.IsIgnored);

            // Handlers are attached here rather than in Awake, and each call attaches another set,
            // so each row expects a single call.
            specializationSelector.SpecializationActivating += SpecializationSelector_SpecializationActivating;
            specializationSelector.AllSpecializationsDectivating += SpecializationSelector_AllSpecializationsDectivating;
            btnDetails.onClick.AddListener(OnDetailsRequest);
        }

        public void SetSpecialization(Specialization specialization)
        {
            specializationSelector.SetSpecialization(specialization);
        }

        /// <summary>
        /// Toggles only the warning icon's game object; passing true shows it.
        /// </summary>
        public void SetIgnoredWarning(bool isIgnored)
        {
            imgWarningIgnored.gameObject.SetActive(isIgnored);
        }

        private void SpecializationSelector_SpecializationActivating(object? sender, Specialization specialization)
        {
            SpecializationActivating?.Invoke(this, new ActivateSpecializationEventArgs(personId, specialization));
        }

        private void SpecializationSelector_AllSpecializationsDectivating(object? sender, EventArgs e)
        {
            AllSpecializationsDectivating?.Invoke(this, personId);
        }

        private void OnDetailsRequest()
        {
            DetailsRequested?.Invoke(this, personId);
        }

        void OnValidate()
        {
        }
    }
}
