/*
 * Exposes the penalties applied to four attributes: awareness, quickness, coordination and
 * endurance.
 */
namespace Vellezo.Cent.Characters.Inventory.EqPenalties
{

    public interface IEqPenaltyApplier
    {
        int AwarenessPenalty { get; }
        int QuicknessPenalty { get; }
        int CoordinationPenalty { get; }
        int EndurancePenalty { get; }
    }
}
