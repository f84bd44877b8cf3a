/*
 * Panel for an archived century's people: the notable individuals plus the optio, signifer and
 * tesserarius slots, each an ArchivedLegionary. DetailsRequested carries a long id, and
 * OpenLegionaryDetails returns the view that shows one legionary.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedCenturyPeopleView
    {
        event EventHandler<long> DetailsRequested;

        void SetNotableIndividuals(IEnumerable<ArchivedLegionary> individuals);

        void SetOptio(ArchivedLegionary optio);

        void SetSignifer(ArchivedLegionary signifer);

        void SetTesserarius(ArchivedLegionary tesserarius);

        IArchivedLegionaryView OpenLegionaryDetails();
    }
}
