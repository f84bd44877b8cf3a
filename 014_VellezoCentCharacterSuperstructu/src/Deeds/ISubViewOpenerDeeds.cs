/*
 * Extends ISubViewOpener with a method that opens the deeds view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Deeds
{
    public interface ISubViewOpenerDeeds : ISubViewOpener
    {
        IDeedsView OpenDeeds();
    }
}
