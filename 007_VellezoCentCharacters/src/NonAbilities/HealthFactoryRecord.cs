/*
 * IHealthFactory that restores a saved character: its maximum comes from the current attributes
 * and its current health from a HealthRecord.
 */
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class HealthFactoryRecord : IHealthFactory
    {
        HealthRecord record;

        public HealthFactoryRecord(HealthRecord record)
        {
            this.record = record;
        }

        /// <summary>
        /// Health's constructor caps the saved value at the maximum computed from these attributes.
        /// </summary>
        public IHealth MakeHealth(IAttributeSet effectiveAttributes)
        {
            return new Health(effectiveAttributes, record.CurrentHealth);
        }
    }
}
