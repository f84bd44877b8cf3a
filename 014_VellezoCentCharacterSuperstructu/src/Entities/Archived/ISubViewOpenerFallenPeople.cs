/*
 * Extends ISubViewOpener with a method that opens the fallen people view.
 */
using Vellezo.Cent.Common.General;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface ISubViewOpenerFallenPeople : ISubViewOpener
    {
        IFallenPeopleView OpenFallenPeople();
    }
}
