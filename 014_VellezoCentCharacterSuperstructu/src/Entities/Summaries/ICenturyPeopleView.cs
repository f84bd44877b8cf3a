/*
 * Century people tab. It shows the optio, signifer and tesserarius, the notable individuals with a
 * pending count, and the century valor. It raises events with long person ids for details, deeds
 * and nickname editing, plus generation and appoint requests for a rank. OpenCenturyPerson,
 * OpenPersonDeeds and OpenNicknameEditor return the modals that match those three id events.
 * DisableChanges and DisplayAppointBlock limit editing.
 */
using Vellezo.Cent.CharacterSuperstructure.Creation.Century.People;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries
{
    public interface ICenturyPeopleView
    {
        event EventHandler<long> PersonDetailsRequested;
        event EventHandler<long> PersonDeedsRequested;
        event EventHandler<long> NicknameEditorRequested;
        event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;
        /// <summary>
        /// These two request events have the same event types as the ones on ISummariesView.
        /// </summary>
        event EventHandler<IPrincipalisRank> AppointRequested;
        event EventHandler Closed;

        /// <summary>
        /// These two openers reach archived data: the fallen people and the archived centuries.
        /// </summary>
        ISubViewOpenerFallenPeople OpenerFallenPeople { get; }
        ISubViewOpenerArchivedCenturies OpenerArchivedCenturies { get; }

        void DisableChanges();

        void SetOptio(Principalis optio);

        void SetSignifer(Principalis signifer);

        void SetTesserarius(Principalis tesserarius);

        void SetNotableIndividuals(IEnumerable<Legionary> individuals, int pending);

        void SetCenturyValor(int valor);

        void DisplayAppointBlock(bool isBlock);

        ICenturyPersonModalContainer OpenCenturyPerson();

        IDeedsView OpenPersonDeeds();

        INicknameEditorView OpenNicknameEditor();

        /// <summary>
        /// The archived centuries opener can be turned off on its own, apart from DisableChanges.
        /// </summary>
        void DisableArchivedCenturiesOpener();
    }
}
