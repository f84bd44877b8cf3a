using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    /// <summary>
    /// Shows the altars built so far.
    /// </summary>
    public interface IErectedAltarsHistoryView
    {
        void LoadAltars(IReadOnlyCollection<ErectedAltar> altars);
    }
}
