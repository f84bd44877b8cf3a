/*
 * Turns the administration and duties scores into opinion changes and applies them. Each reckoning
 * reads the current score and divides it by a configured divisor. Applying then resets both scores
 * and adds the summed change to the player's Caesar opinion xp. The scores are fetched through the
 * accessors on every call, so the reckonings must be built before ApplyReckoning resets them.
 */
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training.Reckoning
{
    public class ActivitiesReckoningModel
    {
        EntityAccessor entityAccessor;
        TrainingAccessor trainingAccessor;
        IActivitiesReckoningConfiguration reckoningSettings;

        public ActivitiesReckoningModel(EntityAccessor entityAccessor, TrainingAccessor trainingAccessor, IActivitiesReckoningConfiguration reckoningSettings)
        {
            this.entityAccessor = entityAccessor;
            this.trainingAccessor = trainingAccessor;
            this.reckoningSettings = reckoningSettings;
        }

        public ActivityReckoning GetReckoningAdministration()
        {
            var adminQuality = GetAdministrationQuality();
            return GetReckoning(adminQuality.Score);
        }

        public ActivityReckoning GetReckoningDuties()
        {
            var dutiesQuality = GetDutiesQuality();
            return GetReckoning(dutiesQuality.Score);
        }

        public void ApplyReckoning(ActivityReckoning reckoningAdministration, ActivityReckoning reckoningDuties)
        {
            // Each score is set to the value carried in its reckoning, so ActivityReckoning
            // decides what the reset value is.
            GetAdministrationQuality().Score = reckoningAdministration.ScoreResetTo;
            GetDutiesQuality().Score = reckoningDuties.ScoreResetTo;
            int opinionChange = reckoningAdministration.OpinionChange + reckoningDuties.OpinionChange;
            // Example: an administration change of 2 and a duties change of -2 leave the opinion
            // xp unchanged.
            entityAccessor.GetPlayerAccessor().GetOpinions().Caesar.ModifyXp(opinionChange);
        }

        ActivityReckoning GetReckoning(int score)
        {
            var opinionChange = GetOpinionChange(score);
            return new ActivityReckoning(score, opinionChange);
        }

        int GetOpinionChange(int score)
        {
            // A score of zero takes the negative divisor. Integer division truncates toward zero:
            // with divisors 10 and 15, a score of 25 gives 2, -30 gives -2, and 9 gives 0.
            int divisor = score > 0 ? reckoningSettings.ScoreDivisorPositive : reckoningSettings.ScoreDivisorNegative;
            return score / divisor;
        }

        RangedScore GetAdministrationQuality()
        {
            return trainingAccessor.GetPlayerAccessor().GetAdministrationQuality();
        }

        RangedScore GetDutiesQuality()
        {
            return trainingAccessor.GetTroopAccessor().GetDutiesQuality();
        }
    }
}
