/*
 * Adds a nurturing bonus to a value: the equally weighted average of Intellect and Awareness,
 * divided by divisor using integer division.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.Utils;
using System.Collections.Generic;

namespace Vellezo.Cent.Camp.Training
{
    public class ValueAlteratorNurturing : IValueAlterator<int>
    {
        IAttributeSet attributes;
        int divisor;

        public ValueAlteratorNurturing(IAttributeSet attributes, int divisor)
        {
            this.attributes = attributes;
            this.divisor = divisor;
        }

        public int AlterateValue(int value)
        {
            WeightedValue intelectWeight = new WeightedValue(attributes.Intellect, 1);
            WeightedValue awarenessWeight = new WeightedValue(attributes.Awareness, 1);
            // Example: Intellect 30 and Awareness 20 average to 25; with divisor 10 and value 10
            // the result is 10 + 2 = 12. A divisor of 0 throws.
            int nurturingBonus = MathHelper.WeightedAverageInt(new List<WeightedValue>() { intelectWeight, awarenessWeight });
            return value + nurturingBonus / divisor;
        }
    }
}
