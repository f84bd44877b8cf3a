/*
 * IMoraleFactory that rebuilds a Morale from a saved MoraleRecord, passing basic morale and
 * impetus through unchanged.
 */
namespace Vellezo.Cent.Characters.NonAbilities
{
    public class MoraleFactoryRecord : IMoraleFactory
    {
        MoraleRecord record;

        public MoraleFactoryRecord(MoraleRecord record)
        {
            this.record = record;
        }

        public Morale MakeMorale()
        {
            return new Morale(record.BasicMorale, record.Impetus);
        }
    }
}
