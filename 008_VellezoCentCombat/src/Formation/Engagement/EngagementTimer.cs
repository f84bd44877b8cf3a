/*
 * Tracks a cohort's progress through an engagement by comparing the current round with a duration
 * chosen at construction. That duration is the configuration's fixed value when its minimum equals
 * its maximum, and a random roll within the range otherwise. ProlongDuration can lengthen it
 * later.
 */
using Vellezo.Cent.Common.Rng;
using Random = System.Random;

namespace Vellezo.Cent.Combat.Formation.Engagement
{
    public class EngagementTimer
    {
		private IEngagementTimerConfiguration settings;
		
		private int engagementDuration;
		
		public EngagementTimer(IEngagementTimerConfiguration settings)
		{
			this.settings = settings;
			SetStandardDuration();
		}
		
		/// <summary>
		/// Adding to the duration shifts every threshold in CohortStatus by the same amount.
		/// </summary>
		public void ProlongDuration(int extention)
		{
			engagementDuration += extention;
		}
		
		/// <summary>
		/// The checks run in order, so round 0 always reports not yet engaged. A round equal to the
		/// duration reports almost disengaged, even though its distance of zero would also qualify
		/// as disengaging. Example with duration 6 and DisengagingFromEnd 2: round 3 is engaged,
		/// rounds 4 and 5 are disengaging, round 6 is almost disengaged and round 7 is disengaged.
		/// </summary>
		public EngagementCohortStatus CohortStatus(int currentRound)
		{
			if(currentRound == 0)
			{
				return settings.GetEngagementStatus(EngagementCohort.NotYetEngaged);
			}
			else if(currentRound == engagementDuration)
			{
				return settings.GetEngagementStatus(EngagementCohort.AlmostDisengaged);
			}
			else if(currentRound > engagementDuration)
			{
				return settings.GetEngagementStatus(EngagementCohort.Disengaged);
			}
			else if(engagementDuration - currentRound <= settings.DisengagingFromEnd)
			{
				return settings.GetEngagementStatus(EngagementCohort.Disengaging);
			}
			else
			{
				return settings.GetEngagementStatus(EngagementCohort.Engaged);
			}
		}
		
		private void SetStandardDuration()
		{
			if(settings.Duration.Min == settings.Duration.Max)
			{
				engagementDuration = settings.Duration.Min;
			}
			else
			{
				engagementDuration = RandomLocator.RandomGenerator.RollInterval(settings.Duration.Min
					, settings.Duration.Max);
			}
		}
    }
}
