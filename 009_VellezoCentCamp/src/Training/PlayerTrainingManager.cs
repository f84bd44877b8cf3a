/*
 * Runs one turn of the player's training plan. Each gain is scaled by a stress-based efficiency
 * and written into turn change buffers instead of onto the character, and the plan is then logged
 * in a statistics history. Rank privileges add stress relief when Hardship is off and an
 * administration bonus. The education tracker counts idle education turns to produce Humanitas
 * penalties. Stress consequences and ability decline are separate calls that write into the same
 * player buffer, so the caller controls when they happen.
 */
using System.Linq;
using Vellezo.Cent.Camp.Buffers;
using Vellezo.Cent.Camp.Training.Decline;
using Vellezo.Cent.Camp.Training.Plans;
using Vellezo.Cent.Camp.Training.Stress;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Entities.Privileges;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;

namespace Vellezo.Cent.Camp.Training
{
	public class PlayerTrainingManager
	{
		private readonly TrainingPlanPlayer trainingPlan;
		private readonly PlayerAccessor playerAccessor;
		private readonly RangedScore administrationQuality;
		private readonly RangedScore nurturingQuality;
		/// <summary>
		/// PerformTraining drives this tracker's no-training counter, resetting it on education
		/// turns and advancing it otherwise.
		/// </summary>
		private readonly EducationTracker educationQuality;
		private readonly IRankPrivilegeSet rankPrivileges;
		private readonly StressCalculator stressCalculator;
		private readonly AbilitiesDecliner decliner;
		/// <summary>
		/// Created here rather than injected; every PerformTraining call appends the plan to it.
		/// </summary>
		private readonly TrainingStatisticsPlayer history;

		public PlayerTrainingManager(TrainingPlanPlayer trainingPlan, 
			PlayerAccessor playerAccessor, 
			RangedScore administrationQuality,
			RangedScore nurturingQuality, 
			EducationTracker educationQuality,
			IRankPrivilegeSet rankPrivileges,
			StressCalculator stressCalculator,
			AbilitiesDecliner decliner)
		{
			this.trainingPlan = trainingPlan;
			this.playerAccessor = playerAccessor;
			this.administrationQuality = administrationQuality;
			this.nurturingQuality = nurturingQuality;
			this.educationQuality = educationQuality;
			this.rankPrivileges = rankPrivileges;
			this.stressCalculator = stressCalculator;
			this.decliner = decliner;

			this.history = new TrainingStatisticsPlayer();
		}

		#region Properties
		public TrainingPlanPlayer TrainingPlan => trainingPlan;
		public TrainingStatisticsPlayer History => history;
		public RangedScore AdministrationQuality => administrationQuality;
		public RangedScore NurturingQuality => nurturingQuality;
		public EducationTracker EducationQuality => educationQuality;
		#endregion

		public void PerformTraining(TurnChangeBuffer turnBufferPlayer, OpinionsChangeBuffer turnBufferOpinions, ActivitiesChangeBuffer turnBufferActivities)
		{
			// Efficiency is read once from the current stress tracker and shared by every scaled
			// gain this turn; nurturing stays at its neutral 1 in this applier.
			EfficiencyApplier efficiencyApplier = new EfficiencyApplier(GetStressTrainingEfficiency());
			var privilege = GetCurrentPrivilege();

			// subjective attributes
			int swordGain = efficiencyApplier.FinalPoints(trainingPlan.Sword.Training());
			turnBufferPlayer.AssignSword(swordGain);
			int shieldGain = efficiencyApplier.FinalPoints(trainingPlan.Shield.Training());
			turnBufferPlayer.AssignShield(shieldGain);
			int javelinGain = efficiencyApplier.FinalPoints(trainingPlan.Javelin.Training());
			turnBufferPlayer.AssignJavelin(javelinGain);

			// objective attributes
			int strengthMainAttributeGain = efficiencyApplier.FinalPoints(trainingPlan.Strength.MainAttributeTraining());
			turnBufferPlayer.AssignStrength(strengthMainAttributeGain);
			int constitutionMainAttributeGain = efficiencyApplier.FinalPoints(trainingPlan.Constitution.MainAttributeTraining());
			turnBufferPlayer.AssignConstitution(constitutionMainAttributeGain);
			int quicknessMainAttributeGain = efficiencyApplier.FinalPoints(trainingPlan.Quickness.MainAttributeTraining());
			turnBufferPlayer.AssignQuickness(quicknessMainAttributeGain);
			int coordinationMainAttributeGain = efficiencyApplier.FinalPoints(trainingPlan.Coordination.MainAttributeTraining());
			turnBufferPlayer.AssignCoordination(coordinationMainAttributeGain);

			// Endurance
			turnBufferPlayer.AssignEndurance(efficiencyApplier.FinalPoints(trainingPlan.Strength.EnduranceTraining()));
			turnBufferPlayer.AssignEndurance(efficiencyApplier.FinalPoints(trainingPlan.Constitution.EnduranceTraining()));
			turnBufferPlayer.AssignEndurance(efficiencyApplier.FinalPoints(trainingPlan.Quickness.EnduranceTraining()));
			turnBufferPlayer.AssignEndurance(efficiencyApplier.FinalPoints(trainingPlan.Coordination.EnduranceTraining()));

			// The workload share is derived from the plan's total training slots before being
			// scaled.
			int workloadEndurance = trainingPlan.WorkloadEndurance.ByWorkloadTraining(trainingPlan.TrainingSlots);
			turnBufferPlayer.AssignEndurance(efficiencyApplier.FinalPoints(workloadEndurance));
				
			// Social
			if (trainingPlan.Education.IsActive && trainingPlan.Education.IsUsable(trainingPlan.TrainingSlots))
			{
				int edu = trainingPlan.Education.MindTraining(trainingPlan.TrainingSlots);
				edu = efficiencyApplier.FinalPoints(edu);
				turnBufferActivities.AssignEducation(edu);

				int humanitas = trainingPlan.Education.HumanitasTraining(trainingPlan.TrainingSlots); 
				// no efficiency calculation here, as it's a boon from intangible benefits in play
				turnBufferPlayer.AssignHumanitas(humanitas);

				// A trained turn clears the idle streak, so a later penalty counts from zero
				// again.
				educationQuality.ResetNoTrainingCounter();
			}
			else
			{
				// The counter rises before the penalty is looked up, so the penalty sees this
				// turn. A non-zero penalty restarts the streak; if the penalty first appears after
				// three idle turns, it then recurs every three idle turns.
				educationQuality.IncreaseNoTrainingCounter();
				int educationPenalty = trainingPlan.Education.NoTrainingHumanitasPenalty(educationQuality.TurnsWithoutTraining);
				if (educationPenalty != 0)
				{
					educationQuality.ResetNoTrainingCounter();
				}
				// Assigned even when zero, so the buffer always receives a Humanitas entry this
				// turn.
				turnBufferPlayer.AssignHumanitas(educationPenalty);
			}


			if (trainingPlan.Hardship.IsActive)
			{
				int discipline = efficiencyApplier.FinalPoints(trainingPlan.Hardship.DisciplineTraining());
				turnBufferPlayer.AssignDiscipline(discipline);

				int endurance = efficiencyApplier.FinalPoints(trainingPlan.Hardship.EnduranceTraining());
				turnBufferPlayer.AssignEndurance(endurance);

				// Troop opinion from Hardship is passed through without efficiency scaling.
				int troopOpinion = trainingPlan.Hardship.TroopOpinionGain();
				turnBufferOpinions.AssignTroop(troopOpinion);
			}
			else
			{
				// The privilege's stress relief applies only on turns without Hardship and is
				// negated because the buffer takes a change in stress.
				turnBufferPlayer.AssignStress(-privilege.StressReduction);
			}

			int administrationIncrement = trainingPlan.Administration.ScoreIncrement;
			// The privilege bonus is added before scaling, so stress reduces it too, while decay
			// is added afterwards unscaled. Example: increment 4, bonus 2, efficiency 0.5 gives 3,
			// and a decay of -1 leaves 2.
			administrationIncrement += privilege.AdministrationBonus;
			administrationIncrement = efficiencyApplier.FinalPoints(administrationIncrement);
			administrationIncrement += trainingPlan.Administration.Decay;
			turnBufferActivities.AssignAdministration(administrationIncrement);

			int nurturingIncrement = trainingPlan.Nurturing.ScoreIncrement;
			// Same scaling order as administration, without a privilege bonus: only the increment
			// is scaled and decay is added as is.
			nurturingIncrement = efficiencyApplier.FinalPoints(nurturingIncrement);
			nurturingIncrement += trainingPlan.Nurturing.Decay;
			turnBufferActivities.AssignNurturing(nurturingIncrement);
			
			// Auto-discipline is derived from the plan's total slots, scaled like other gains.
			int autoDisciplineWorkloadGain = trainingPlan.AutoDiscipline.ByWorkloadTraining(trainingPlan.TrainingSlots);
			autoDisciplineWorkloadGain = efficiencyApplier.FinalPoints(autoDisciplineWorkloadGain);
			turnBufferPlayer.AssignDiscipline(autoDisciplineWorkloadGain);

			// Logged last, after every buffer assignment for this turn.
			history.RegisterTraining(trainingPlan);
		}

		public float GetStressTrainingEfficiency()
		{
			return stressCalculator.TrainingEfficiency(playerAccessor.GetStressTracker());
		}

		public StressConsequence GetStressConsequence()
		{
			// Only computes the consequence from the plan; nothing is applied until ApplyStress is
			// called.
			return stressCalculator.GetConsequence(trainingPlan, false);
		}

		public RankPrivilege GetCurrentPrivilege()
		{
			// Looked up by the player's rank id on every call, so a rank change takes effect on
			// the next lookup.
			return this.rankPrivileges.GetById(this.playerAccessor.GetRank().Id);
		}

		public void ApplyStress(TurnChangeBuffer turnBufferPlayer, StressConsequence consequence)
		{
			StressConsequenceApplier.ApplyConsequence(consequence, turnBufferPlayer);
		}

		public void ApplyDecline(TurnChangeBuffer turnBufferPlayer)
		{
			// Attributes decline first, then skills, both writing into the same player buffer.
			decliner.AttributesDecline(playerAccessor.GetAttributesLevelable(), turnBufferPlayer);
			decliner.SkillsDecline(playerAccessor.GetSkillsLevelable(), turnBufferPlayer);
		}
	}
}
