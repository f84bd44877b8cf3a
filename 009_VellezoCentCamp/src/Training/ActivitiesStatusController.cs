/*
 * Presenter that pushes the model's values into the view once, inside its constructor; it has no
 * refresh method, so later model changes reach the view only through a new controller.
 */
using Vellezo.Cent.Common.General;


namespace Vellezo.Cent.Camp.Training
{
    public class ActivitiesStatusController
    {
        public IActivitiesStatusView        view;
        public ActivitiesStatusModel        model;



        public ActivitiesStatusController(IActivitiesStatusView view, ActivitiesStatusModel model)
        {
            this.view = view;
            this.model = model;

            view.ShowAdministration(model.AdministrationScore);
            view.ShowNurturing(model.NurturingScore);
            view.ShowDuties(model.DutiesScore);

            view.ShowEducation(model.GetEducationDisplayInfo());
        }
    }
}
