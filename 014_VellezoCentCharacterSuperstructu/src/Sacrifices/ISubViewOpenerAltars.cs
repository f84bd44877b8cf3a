using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Sacrifices
{
    /// <summary>
    /// Sub-view opener that opens the history of erected altars.
    /// </summary>
    public interface ISubViewOpenerAltars : ISubViewOpener
    {
        IErectedAltarsHistoryView OpenAltarsHistory();
    }
}
