/*
 * Holds one character's result: the character's id, the common trainable changes applied to that
 * character and a signed valor change. All three are set only in the constructor and read back
 * through get-only properties.
 */
namespace Vellezo.Cent.Camp.Reports
{
    public class LegionaryChangeReport
    {
        private long characterId;
        private TrainableChangeReport commonTrainableChanges;
        private int valorChange;

        public LegionaryChangeReport(long characterId, TrainableChangeReport commonTrainableChanges, int valorChange)
        {
            this.characterId = characterId;
            this.commonTrainableChanges = commonTrainableChanges;
            this.valorChange = valorChange;
        }

        public long CharacterId => characterId;
        public TrainableChangeReport CommonTrainableChanges => commonTrainableChanges;
        public int ValorChange => valorChange;

    }
}
