/*
 * Reads the player's administration, nurturing and education values and the troop's duties value
 * from a TrainingAccessor, and exposes them as plain numbers for the status controller.
 */
using Vellezo.Cent.Camp.Training.Accessors;
using Vellezo.Cent.Common.General;


namespace Vellezo.Cent.Camp.Training
{
    public class ActivitiesStatusModel
    {
        private RangedScore                         administration;

        private RangedScore                         nurturing;

        private EducationTracker                    education;

        private RangedScore                         duties;



        /// <summary>
        /// The four values are fetched once here; the getters below never query the accessors
        /// again.
        /// </summary>
        public ActivitiesStatusModel(TrainingAccessor trainingAccessor)
        {
            var playerAccessor = trainingAccessor.GetPlayerAccessor();

            administration = playerAccessor.GetAdministrationQuality();
            nurturing = playerAccessor.GetNurturingQuality();
            education = playerAccessor.GetEducationQuality();
            duties = trainingAccessor.GetTroopAccessor().GetDutiesQuality();
        }



        public int AdministrationScore
        {
            get{ return administration.Score; }
        }

        public int NurturingScore
        {
            get { return nurturing.Score; }
        }


        public int DutiesScore
        {
            get { return duties.Score; }
        }



        /// <summary>
        /// Builds a fresh EducationDisplayInfo on every call, copying the tracker's progress as it
        /// is at that moment.
        /// </summary>
        public EducationDisplayInfo GetEducationDisplayInfo()
        {
            return new EducationDisplayInfo(education);
        }
    }
}
