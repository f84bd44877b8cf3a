/*
 * Extends ISubViewOpener with a method that opens the archived centuries view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface ISubViewOpenerArchivedCenturies : ISubViewOpener
    {
        IArchivedCenturiesView OpenArchivedCenturies();
    }
}
