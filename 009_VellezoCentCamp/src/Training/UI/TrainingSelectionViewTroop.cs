/*
 * Troop tab of the training screen, built on the shared training view. It adds the drill and other
 * duties regulators, an artillery flag regulator, the nurturing score and efficiency texts, and
 * the way into per-person specialization choice. The open-specialization button only raises
 * SpecializationSelectionRequested, and the listener then calls OpenSpecializationSelection to
 * create the view. A warning icon shows whether any specialization is ignored.
 */
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using System;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class TrainingSelectionViewTroop : TrainingSelectionView, ITrainingSelectionViewTroop
	{
		[SerializeField]
		private TrainingRegulator regulatorDrill = null;
		[SerializeField]
		private TrainingRegulator regulatorOtherDuties = null;
		[SerializeField]
		private FlagTrainingRegulator regulatorArtillery = null;

		[Space]
		[SerializeField]
		private TMP_Text txtNurturingScore = null;
		[SerializeField]
		private TMP_Text txtNurturingEfficiency = null;



		[Header("Sub Views")]
        [SerializeField]
        [Tooltip("Button that opens the Specialization Selection View")]
        private Button btnOpenSpecialization = null;
        [SerializeField]
        [Tooltip("View that allows selecting the training Specialization for individual characters")]
        private SpecializationSelectionView specializationSelectionViewPrefab = null;
        [SerializeField]
        private Image imgSpecializationWarning = null;

        [Space]
        [SerializeField]
        private CenturyOverviewDisplay centuryOverviewDisplayPrefab = null;



        public event EventHandler SpecializationSelectionRequested;



        public ITrainingRegulator RegulatorDrill => regulatorDrill;
        public ITrainingRegulator RegulatorOtherDuties => regulatorOtherDuties;
        public IFlagTrainingRegulator RegulatorArtillery => regulatorArtillery;




        public ISpecializationSelectionView OpenSpecializationSelection()
        {
            // Parented to this tab's transform, so the selection view is destroyed along with the
            // tab, unlike the century overview, which is created without a parent.
            return Instantiate(specializationSelectionViewPrefab, transform);
        }

        public void DisplayAnyIgnoredSpecialization(bool isAnyIgnored)
        {
            imgSpecializationWarning.gameObject.SetActive(isAnyIgnored);
        }

        public ICenturyOverviewDisplay OpenCenturyOverviewDisplay()
        {
            return Instantiate(centuryOverviewDisplayPrefab);
        }

		public void DisplayNurturingData(int score, float nurturingEfficiency)
		{
			// The score goes through ReadableValue.NumberToString and the efficiency through
			// ReadablePercentage, as the drill efficiency display does.
			txtNurturingScore.SetText(ReadableValue.NumberToString(score));
			txtNurturingEfficiency.SetText(ReadableValue.ReadablePercentage(nurturingEfficiency));
		}




        protected override void Awake()
        {
            // base.Awake wires the details button; without it only the specialization button would
            // respond.
            base.Awake();
            btnOpenSpecialization.onClick.AddListener(OnRequestSpecializationSelection);
        }

        private void OnRequestSpecializationSelection()
        {
            SpecializationSelectionRequested?.Invoke(this, null);
        }

        protected override void OnValidate()
        {
            base.OnValidate();
        }

	}
}
