/*
 * Holds the trainable changes shared by a whole century together with that century's register of
 * skill changes. Both are set only in the constructor and exposed through get-only properties.
 */
using Vellezo.Cent.Camp.Registers;

namespace Vellezo.Cent.Camp.Reports
{
    public class CenturyChangeReport
    {
        private TrainableChangeReport commonTrainableChanges;
        private CenturySkillsChangeRegister centurySkillsChanges;

        public CenturyChangeReport(TrainableChangeReport commonTrainableChanges, CenturySkillsChangeRegister centurySkillsChanges)
        {
            this.commonTrainableChanges = commonTrainableChanges;
            this.centurySkillsChanges = centurySkillsChanges;
        }

        public TrainableChangeReport CommonTrainableChanges => commonTrainableChanges;
        public CenturySkillsChangeRegister CenturySkillsChanges => centurySkillsChanges;
    }
}
