/*
 * Exposes the available bonus features as an enumerable sequence.
 */
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Features
{
    public interface IBonusFeaturesReader
    {
        IEnumerable<BonusFeature> BonusFeatures { get; }
    }
}
