/*
 * A selectable foraging distance giving base supplies, discontent variation and an ambush risk
 * multiplier.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    public interface IDistanceConfiguration : IForagingSelectionElem
    {
        int BaseSupplies { get; }
        int DiscontentVariation { get; }
        float AmbushRiskMultiplier { get; }
    }
}
