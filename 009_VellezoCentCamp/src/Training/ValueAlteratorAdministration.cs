/*
 * Adds an intellect bonus to a value using integer division. For example, value 10, Intellect 25
 * and divisor 10 give 12. A divisor of 0 throws.
 */
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Camp.Training
{
    public class ValueAlteratorAdministration : IValueAlterator<int>
    {
        IAttributeSet attributes;
        int divisor;

        public ValueAlteratorAdministration(IAttributeSet attributes, int divisor)
        {
            this.attributes = attributes;
            this.divisor = divisor;
        }

        public int AlterateValue(int value)
        {
            return value + attributes.Intellect / divisor;
        }
    }
}
