/*
 * Opener for the options window; OpenOptions returns the main options view it opened.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Options
{
    public interface ISubViewOpenerOptions : ISubViewOpener

    {
        IOptionsMainView OpenOptions();
    }
}
