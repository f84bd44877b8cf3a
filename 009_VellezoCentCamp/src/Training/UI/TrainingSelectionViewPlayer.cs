/*
 * Player tab of the training screen, built on the shared training view. It adds the administration
 * and nurturing regulators, two flag regulators for education and hardship, and the education
 * warning icons. It also adds the rank privilege and troop drill efficiency displays and a way to
 * open the player overview. Awake is inherited unchanged, so the base view's details-button wiring
 * applies as it is.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges.UI;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

namespace Vellezo.Cent.Camp.Training.UI
{
	public class TrainingSelectionViewPlayer : TrainingSelectionView, ITrainingSelectionViewPlayer
	{
		[Header("Player specific Intensity regulators")]
		[SerializeField]
		private TrainingRegulator regulatorAdministration = null;
		[SerializeField]
		private TrainingRegulator regulatorNurturing = null;

		[Header("Other player specific activities")]
		[SerializeField]
		private FlagTrainingRegulator regulatorEducation = null;
		[SerializeField]
		private FlagTrainingRegulator regulatorHardship = null;
		[SerializeField]
		private Image imgEducationReducedWarning = null;
		[SerializeField]
		private Image imgEducationUnusableWarning = null;

		[Space]
		[SerializeField]
		private RankPrivilegeDisplay rankPrivileges = null;

		[Space]
		[SerializeField]
		private TroopDrillEfficiencyDisplay troopDrillEfficiencyDisplay = null;

		[Space]
		[SerializeField]
		private PlayerOverviewDisplay playerOverviewDisplayPrefab = null;




		public ITrainingRegulator RegulatorAdministration => regulatorAdministration;
        public ITrainingRegulator RegulatorNurturing => regulatorNurturing;
        public IFlagTrainingRegulator RegulatorEducation => regulatorEducation;
		public IFlagTrainingRegulator RegulatorHardship => regulatorHardship;





        public void SetEducationReduced(bool isEducationActive, bool isReduced)
        {
			ShowWarning(imgEducationReducedWarning, isEducationActive, isReduced);
		}

		public void SetEducationUnusable(bool isEducationActive, bool isUnusable)
		{
			ShowWarning(imgEducationUnusableWarning, isEducationActive, isUnusable);
		}

		public void DisplayRankPrivilege(string rankName, RankPrivilege privilege)
		{
			rankPrivileges.DisplayPrivilege(rankName, privilege);
		}

		public void HideTroopDrillEfficiency()
        {
			troopDrillEfficiencyDisplay.Hide();
        }

		/// <summary>
		/// The value is set first and the display is shown after it; Hide leaves the last text in
		/// place for the next Show.
		/// </summary>
		public void ShowTroopDrillEfficiency(float efficiency)
		{
			troopDrillEfficiencyDisplay.DisplayEfficiency(efficiency);
			troopDrillEfficiencyDisplay.Show();
		}

		public IPlayerOverviewDisplay OpenPlayerOverviewDisplay()
		{
			// Created with no parent, so the overview sits at the scene root, apart from this tab.
			return Instantiate(playerOverviewDisplayPrefab);
		}


		private void ShowWarning(Image warningIcon, bool isEducationActive, bool isWarningCondition)
        {
			// An icon shows only when both flags are true: education inactive with isReduced true
			// hides it, and so does education active with isReduced false.
			warningIcon.gameObject.SetActive(isEducationActive && isWarningCondition);
		}

		protected override void OnValidate()
		{
			base.OnValidate();
		}

	}
}
