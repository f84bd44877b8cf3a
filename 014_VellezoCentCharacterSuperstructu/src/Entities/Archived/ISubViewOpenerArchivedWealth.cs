/*
 * Extends ISubViewOpener with a method that opens the archived wealth view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface ISubViewOpenerArchivedWealth : ISubViewOpener
    {
        IArchivedWealthView OpenArchivedWealth();
    }
}
