using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifice
{
    public interface IDeityTable
    {
        /// <summary>
        /// Throws ArgumentException when no deity has this id.
        /// </summary>
        IAltarDeity GetById(string id);

        bool HasAllDeities(IReadOnlyCollection<string> ids);
    }
}
