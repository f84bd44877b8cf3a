using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.Credits
{
    /// <summary>
    /// Opens the credits; they need no controller.
    /// </summary>
    public interface ISubViewOpenerCredits : ISubViewOpener
    {
        void OpenCredits();
    }
}
