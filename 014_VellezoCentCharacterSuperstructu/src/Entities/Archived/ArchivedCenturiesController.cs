/*
 * Wires an archived-centuries view to its model. The constructor subscribes to three events
 * (century selection, legionary details and the fallen-people opener), then fills the century
 * selector from the model. Choosing a century makes the model remember it as current. Every later
 * lookup reads that current century: principales, notable individuals, details and the fallen
 * list. So a selection has to happen first for those handlers to show anything. The fallen list is
 * not shown here; it goes to a separate controller built on demand.
 */
using UnityEngine;
using Vellezo.Cent.Common.UI;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedCenturiesController
    {
        private IArchivedCenturiesView view;
        private ArchivedCenturiesModel model;

        public ArchivedCenturiesController(IArchivedCenturiesView view, ArchivedCenturiesModel model)
        {
            this.view = view;
            this.model = model;
            this.view.CenturySelected += View_CenturySelected;
            this.view.PeopleView.DetailsRequested += PeopleView_DetailsRequested;
            this.view.OpenerFallenPeople.OpenRequested += OpenerFallenPeople_OpenRequested;

            this.view.InitCenturySelector(this.model.GetSelectionData());
        }

        private void View_CenturySelected(object sender, int centuryId)
        {
            ArchivedCentury century;
            // The bool result is ignored because the null check below covers the same case. An
            // unknown id also clears the model's current century, so later detail and fallen
            // requests find nothing.
            this.model.TrySetCurrentCentury(centuryId, out century);
            if (century == null)
            {
                Debug.LogWarning($"Could not find century with id \"{centuryId}\"");
                return;
            }

            this.view.DisplaySize(century.Size);
            this.view.DisplayAttributes(century.Attributes);
            this.view.DisplaySkills(century.Skills, century.CenturySkills);

            // An empty slot comes from TryGetPrincipalis, which gives null both when no survivor
            // holds the rank and when no century is current.
            IArchivedCenturyPeopleView peopleView = this.view.PeopleView;
            // Each principalis slot is set to the man found for the rank; TryGetPrincipalis gives
            // null when the century has none, which empties the slot.
            ArchivedLegionary optio;
            this.model.TryGetPrincipalis(model.PrincipalesRanks.Optio, out optio);
            peopleView.SetOptio(optio);
            ArchivedLegionary signifer;
            this.model.TryGetPrincipalis(model.PrincipalesRanks.Signifer, out signifer);
            peopleView.SetSignifer(signifer);
            ArchivedLegionary tesserarius;
            this.model.TryGetPrincipalis(model.PrincipalesRanks.Tesserarius, out tesserarius);
            peopleView.SetTesserarius(tesserarius);
            // Notable individuals are the survivors without a principalis rank, so the three slot
            // holders never appear in this list.
            peopleView.SetNotableIndividuals(this.model.GetSurvivingNotableIndividuals());
        }

        private void PeopleView_DetailsRequested(object sender, long characterId)
        {
            ArchivedLegionary legionary;
            // Only survivors of the current century are searched. A fallen legionary's id, an
            // unknown id or a missing selection opens nothing.
            if (this.model.TryGetSurvivingLegionary(characterId, out legionary))
            {
                this.view.PeopleView.OpenLegionaryDetails()
                    .SetLegionary(legionary);
            }
        }

        private void OpenerFallenPeople_OpenRequested(object sender, System.EventArgs e)
        {
            IFallenPeopleView fallenPeopleView = this.view.OpenerFallenPeople.OpenFallenPeople();
            // A new factory and controller are made on each opening, fed the current century's
            // fallen list. The returned controller is not stored here.
            FallenPeopleFactory factory = new FallenPeopleFactory();
            factory.MakeController(fallenPeopleView, this.model.GetFallenLegionaries());
        }
    }
}
