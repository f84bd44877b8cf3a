/*
 * Template data shared by every item category: identity, icons, splendor and base price. It also
 * provides the price multiplier evaluator and the quality benchmark. FullPrice takes a float
 * multiplier and returns an integer price.
 */
using UnityEngine;

namespace Vellezo.Cent.Items
{
    using Vellezo.Cent.Items.Prices;
    using Vellezo.Cent.Items.Quality;

    public interface IBasicItemData
    {
        int Splendor { get; }
        int BasePrice { get; }
        Sprite Icon { get; }
        Sprite SmallIcon { get; }
        string ItemId { get; }
        string ItemName { get; }
        ItemType ItemType { get; }
        IPriceMultiplierEvaluator PriceMultiplierEvaluator { get; }
        IQualityBenchmark QualityBenchmark { get; }

        int FullPrice(float multiplier);
    }
}
