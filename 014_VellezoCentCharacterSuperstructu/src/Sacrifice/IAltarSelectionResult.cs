using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// The accepted altar: its deities and what building it gives and costs.
    /// </summary>
    public interface IAltarSelectionResult
    {
        int ImpetusBonus { get; }
        int Price { get; }
        int ReligionChange { get; }
        IReadOnlyCollection<string> DeityIds { get; }
    }
}
