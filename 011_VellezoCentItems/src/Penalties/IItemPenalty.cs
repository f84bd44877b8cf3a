/*
 * The penalties an item imposes on four attributes, plus DifferenceFromStandard, its offset from a
 * baseline.
 */
namespace Vellezo.Cent.Items.Penalties
{
    public interface IItemPenalty
    {
        int Awareness { get; }
        int Coordination { get; }
        int Endurance { get; }
        int Quickness { get; }
        int DifferenceFromStandard { get; }
    }
}
