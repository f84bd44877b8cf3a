/*
 * Connects the appoint view to its model for filling one principalis rank. Construction sets the
 * view up for the rank, shows the optio, signifer and tesserarius with their eligibility, shows
 * each notable individual, and then subscribes to the view's events. A generate request closes the
 * view and raises PersonGenerationRequested carrying the rank. A details request looks the person
 * up and opens a details panel. An appoint request closes the view before the model performs the
 * appointment.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Creation.Century.People
{
    public class AppointController
    {
        private IAppointView view;
        private AppointModel model;

        public event EventHandler<PersonGenerationRequestedEventArgs> PersonGenerationRequested;

        public AppointController(IAppointView view, AppointModel model)
        {
            this.view = view;
            this.model = model;

            // Runs before any person is displayed, so the view knows the rank first.
            view.InitForRank(model.RankToAssign);

            InitPeopleView();

            view.ToGenerateRequested += View_ToGenerateRequested;
            view.DetailsRequested += View_DetailsRequested;
            view.AppointRequested += View_AppointRequested;
        }

        private void InitPeopleView()
        {
            CenturyPersonSet people = model.CenturyPeople;
            view.DisplayPerson(people.Optio, model.IsPrincipalisEligible(people.Optio));
            view.DisplayPerson(people.Signifer, model.IsPrincipalisEligible(people.Signifer));
            view.DisplayPerson(people.Tesserarius, model.IsPrincipalisEligible(people.Tesserarius));

            foreach (var person in people.NotableIndividuals)
            {
                // Notable individuals use the overload without an eligibility flag.
                view.DisplayPerson(person);
            }
        }

        private void View_ToGenerateRequested(object sender, EventArgs e)
        {            
            view.RequestClose();
            PersonGenerationRequested?.Invoke(this, new PersonGenerationRequestedEventArgs(model.RankToAssign));
        }

        private void View_DetailsRequested(object sender, long personId)
        {
            CenturyPersonOverview person = model.GetPerson(personId);
            // An id the model cannot resolve is ignored and no panel opens.
            if (person != null)
            {
                view.OpenPersonDetails().DisplayOverview(person);
            }
        }        

        private void View_AppointRequested(object sender, long personId)
        {
            view.RequestClose();
            model.Appoint(personId);
        }
    }
}
