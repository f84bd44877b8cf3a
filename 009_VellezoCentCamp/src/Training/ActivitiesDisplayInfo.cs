/*
 * Immutable bundle of activity values for display: three integer scores plus an
 * EducationDisplayInfo, all fixed by the constructor and exposed through getters only.
 */
using Vellezo.Cent.Common.General;


namespace Vellezo.Cent.Camp.Training
{
    public class ActivitiesDisplayInfo
    {
        int administration;

        int nurturing;
        
        int otherDuties;

        EducationDisplayInfo educationInfo;



        /// <summary>
        /// Values are stored as given, with no range check, and educationInfo is kept as passed,
        /// even if it is null.
        /// </summary>
        public ActivitiesDisplayInfo(int administration, int nurturing, int otherDuties, EducationDisplayInfo educationInfo)
        {
            this.administration = administration;
            this.nurturing = nurturing;
            this.otherDuties = otherDuties;
            this.educationInfo = educationInfo;
        }


        public int Administration { get{ return administration; } }

        public int Nurturing { get{ return nurturing; } }

        public int OtherDuties { get{ return otherDuties; } }

        public EducationDisplayInfo EducationInfo { get{ return educationInfo; } }
    }
}
