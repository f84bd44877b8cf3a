using System.Collections.Generic;
using Vellezo.Cent.Localization;

namespace Vellezo.Cent.CharacterSuperstructure.Foraging
{
    /// <summary>
    /// A selectable foraging option (distance, risk or disposition).
    /// </summary>
    public interface IForagingSelectionElem
    {
        short Id { get; }
        bool IsDefault { get; }
        LocalizableText ElementName { get; }
        IEnumerable<LocalizableText> Descriptions { get; }
    }
}
