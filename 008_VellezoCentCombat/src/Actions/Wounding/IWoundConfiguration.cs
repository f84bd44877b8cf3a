/*
 * Wound settings, here only a single divisor for the defender's stance.
 */
namespace  Vellezo.Cent.Combat.Actions.Wounding
{
    public interface IWoundConfiguration
    {
        int DefenderStanceDivisor { get; }
    }
}
