/*
 * Exposes a single read-only IOptionOnOff property, ShowHints, and nothing else.
 */
using Vellezo.Cent.Common.Options;

namespace Vellezo.Cent.Operation.Options
{
    public interface IPrefOperationOptionsWrapper
    {
        #region Properties

        IOptionOnOff ShowHints { get; }

        #endregion
    }
}
