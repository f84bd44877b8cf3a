/*
 * Holds what changed for the player since the stats were recorded: the trainable changes
 * (attributes, skills, non-abilities) that century and legionary reports also carry, plus the
 * trait and opinion changes that only the player's report has. StatsReportMaker.MakePlayerChange
 * builds it and StatsReportInterpreter reads it.
 */
using Vellezo.Cent.Camp.Registers;

namespace Vellezo.Cent.Camp.Reports
{
    public class PlayerChangeReport
    {
        private TrainableChangeReport commonTrainableChanges;
        private TraitsChangeRegister traitsChanges;
        private OpinionsChangeRegister opinionsChanges;


        public PlayerChangeReport(
            TrainableChangeReport commonTrainableChanges,
            TraitsChangeRegister traitsChanges,
            OpinionsChangeRegister opinionsChanges)
        {
            this.commonTrainableChanges = commonTrainableChanges;
            this.traitsChanges = traitsChanges;
            this.opinionsChanges = opinionsChanges;
        }


        public TrainableChangeReport CommonTrainableChanges => commonTrainableChanges;
        public TraitsChangeRegister TraitsChanges => traitsChanges;
        public OpinionsChangeRegister OpinionsChanges => opinionsChanges;
    }
}
