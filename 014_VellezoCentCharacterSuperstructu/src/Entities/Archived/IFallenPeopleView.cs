/*
 * Fallen people list, filled from a read-only collection of ArchivedLegionary. DetailsRequested
 * carries a long id, and OpenFallenPerson returns the detail view.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IFallenPeopleView
    {
        event EventHandler<long> DetailsRequested;

        void SetFallenCollection(IReadOnlyCollection<ArchivedLegionary> fallenPeople);

        IArchivedLegionaryView OpenFallenPerson();
    }
}
