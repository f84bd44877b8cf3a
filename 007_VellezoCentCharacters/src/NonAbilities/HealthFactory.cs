/*
 * Default IHealthFactory, which builds a Health at full hit points from the given effective
 * attributes.
 */
using Vellezo.Cent.Characters.Attributes;

namespace Vellezo.Cent.Characters.NonAbilities
{
    public class HealthFactory : IHealthFactory
    {
        public IHealth MakeHealth(IAttributeSet effectiveAttributes)
        {
            return new Health(effectiveAttributes);
        }
    }
}
