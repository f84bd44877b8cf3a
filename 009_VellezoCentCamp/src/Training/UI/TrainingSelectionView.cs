/*
 * Base view for choosing a trainee's training intensities, shared by the player and troop tabs. It
 * exposes one regulator per trained skill through ITrainingRegulator so the caller can listen to
 * it and push values to it. It also shows the mandatory, optional and extra slot counts, the
 * trainee's stress, the training efficiency and the stress consequence. Two warning icons flag
 * high sword and high shield training, and the details button is turned into
 * EntityDetailsRequested. Awake and OnValidate are virtual so derived tabs can extend them, and
 * overrides must call the base versions.
 */
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.Camp.Training.Stress.UI;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.Utils;
using System;
using UnityEngine;
using UnityEngine.UI;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class TrainingSelectionView : MonoBehaviour, ITrainingSelectionView
	{
		[Header("Intensity regulators")]
		[SerializeField]
		private TrainingRegulator regulatorSword = null;
		[SerializeField]
		private TrainingRegulator regulatorShield = null;
		[SerializeField]
		private TrainingRegulator regulatorJavelin = null;
		[SerializeField]
		private TrainingRegulator regulatorStrength = null;
		[SerializeField]
		private TrainingRegulator regulatorConstitution = null;
		[SerializeField]
		private TrainingRegulator regulatorQuickness = null;
		[SerializeField]
		private TrainingRegulator regulatorCoordination = null;

		[Header("Slot containers")]
		[SerializeField]
		private AvailableElementsDisplay availableSlotsMandatory = null;
		[SerializeField]
		private AvailableElementsDisplay availableSlotsOptional = null;
		[SerializeField]
		private AvailableElementsDisplay availableSlotsExtra = null;

		[Header("Stress")]
		[SerializeField]
		private TrainingEfficiencyDisplay trainingEfficiencyDisplay = null;
		[SerializeField]
		private StressConsequenceDisplay stressConsequenceDisplay = null;

		[SerializeField]
		[Tooltip("An icon that warns about the Stress caused by the current high level of Sword Training")]
		private Image imgHighWarningSword = null;
		[SerializeField]
		[Tooltip("An icon that warns about the Stress caused by the current high level of Shield Training")]
		private Image imgHighWarningShield = null;

		[Header("Details")]
		[SerializeField]
		private Button btnEntityDetails = null;		



		public event EventHandler EntityDetailsRequested;



		/// <summary>
		/// Serialized fields are returned through the interface, so callers can only use the
		/// regulator members and not the concrete components.
		/// </summary>
		public ITrainingRegulator RegulatorSword => regulatorSword;
		public ITrainingRegulator RegulatorShield => regulatorShield;
        public ITrainingRegulator RegulatorJavelin => regulatorJavelin;

        public ITrainingRegulator RegulatorStrength => regulatorStrength;
        public ITrainingRegulator RegulatorConstitution => regulatorConstitution;
		public ITrainingRegulator RegulatorQuickness => regulatorQuickness;
		public ITrainingRegulator RegulatorCoordination => regulatorCoordination;




        /// <summary>
        /// The name becomes the efficiency display's title and the stress goes to the same display;
        /// the efficiency itself is set separately through DisplayTrainingEfficiency.
        /// </summary>
        public void InitTraineeData(string traineeName, int stress)
        {
            trainingEfficiencyDisplay.SetTitle(traineeName);
			trainingEfficiencyDisplay.SetStress(stress);
		}

		/// <summary>
		/// Each count goes to its own display; for example (2, 1, 0) asks for two mandatory slots,
		/// one optional slot and no extra slots.
		/// </summary>
		public void SetAvailableSlots(int mandatory, int optional, int extra)
		{
			availableSlotsMandatory.SetElements(mandatory);
			availableSlotsOptional.SetElements(optional);
			availableSlotsExtra.SetElements(extra);
		}

		public void DisplayTrainingEfficiency(float efficiency)
		{
			trainingEfficiencyDisplay.SetTrainingEfficiency(efficiency);
		}

		public void DisplayStressConsequence(StressConsequence consequence)
		{
			stressConsequenceDisplay.DisplayConsequence(consequence);
		}

		public void SetHighWarningSword(bool isHigh)
		{
			SetHighWarningMelee(isHigh, imgHighWarningSword);
		}

		public void SetHighWarningShield(bool isHigh)
		{
			SetHighWarningMelee(isHigh, imgHighWarningShield);
		}

		/// <summary>
		/// Derived views that override this must call base.Awake, or the details button gets no
		/// listener.
		/// </summary>
		protected virtual void Awake()
		{
			btnEntityDetails.onClick.AddListener(OnDetailsRequest);
		}

        private void OnDestroy()
        {

        }

        private void OnDetailsRequest()
        {
			EntityDetailsRequested?.Invoke(this, EventArgs.Empty);
		}


		private void SetHighWarningMelee(bool isHigh, Image imgWarning)
		{
			// The icon's whole GameObject is shown or hidden, so passing false hides it
			// completely.
			imgWarning.gameObject.SetActive(isHigh);
		}

		protected virtual void OnValidate()
		{

		}

	}
}
