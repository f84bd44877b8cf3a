/*
 * Bypass difficulty per body region, plus DifferenceFromStandard, which variants compute by
 * summing their differences from the parent.
 */
namespace Vellezo.Cent.Items.Armors
{
    public interface IBypassDifficulty
    {
        int Arm { get; }
        int Groin { get; }
        int Head { get; }
        int Leg { get; }
        int Neck { get; }
        int Torso { get; }
        int DifferenceFromStandard { get; }

    }
}
