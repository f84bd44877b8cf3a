/*
 * Appointment screen for one principalis rank. InitForRank sets the rank, and DisplayPerson shows
 * either a legionary or a principalis together with an eligibility flag. Appoint and details
 * requests arrive as events carrying long person ids.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public interface IAppointView
    {
        event EventHandler ToGenerateRequested;
        event EventHandler<long> AppointRequested;
        event EventHandler<long> DetailsRequested;

        void InitForRank(IPrincipalisRank rank);

        void DisplayPerson(Legionary legionary);

        void DisplayPerson(Principalis principalis, bool isElibigle);

        void RequestClose();

        /// <summary>
        /// Returns the modal container in which a person's CenturyPersonOverview is displayed.
        /// </summary>
        Entities.Summaries.ICenturyPersonModalContainer OpenPersonDetails();
    }
}
