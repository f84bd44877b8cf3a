/*
 * Connects a fallen-people view to its model: the constructor subscribes to the view's detail
 * requests and fills the view with all fallen once. Each request looks up the legionary by id and
 * opens a detail view for it, or logs a Unity warning when no entry matches.
 */
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class FallenPeopleController
    {
        private IFallenPeopleView view;
        private FallenPeopleModel model;



        public FallenPeopleController(IFallenPeopleView view, FallenPeopleModel model)
        {
            this.view = view;
            this.model = model;

            this.view.DetailsRequested += View_DetailsRequested;

            view.SetFallenCollection(model.GetAllFallen());
        }

        private void View_DetailsRequested(object sender, long personId)
        {
            if (model.TryGetFallenLegionary(personId, out var fallen))
            {
                view.OpenFallenPerson().SetLegionary(fallen);
            }
            else
            {
                Debug.LogWarning($"Could not find Fallen with {personId}");
            }
        }
    }
}
