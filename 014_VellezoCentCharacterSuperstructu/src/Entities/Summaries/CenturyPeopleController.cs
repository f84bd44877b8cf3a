/*
 * Connects the century people view to its model. The constructor sets the view's initial state,
 * paints it once and then subscribes to model and view events. Model events repaint the
 * principales, notable individuals, valor and appoint block. View events open sub-screens for one
 * person's details, deeds or nickname, and for fallen people or archived centuries, using the
 * factories from CenturyPeopleSubControllersFactory. Closing the view disposes the model, which
 * stops broadcaster events from reaching this controller.
 */
using System;

using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;
using Vellezo.Cent.CharacterSuperstructure.Entities.Nickname;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class CenturyPeopleController {
        private ICenturyPeopleView view;
        private CenturyPeopleModel model;

        private DeedsBrowsingFactory deedsFactory;
        private NicknameEditorFactory nicknameEditorFactory;
        private FallenPeopleFactory fallenPeopleFactory;

        public CenturyPeopleController(
                ICenturyPeopleView view,
                CenturyPeopleModel model,
                CenturyPeopleSubControllersFactory subFactories) {
            this.view = view;
            this.model = model;

            this.deedsFactory = subFactories.DeedsBrowsingFactory;
            this.nicknameEditorFactory = subFactories.NicknameEditorFactory;
            this.fallenPeopleFactory = subFactories.FallenPeopleFactory;

            // Locks editing when the model was built with changes disallowed; nothing here turns
            // it back on.
            if (!model.IsChangeAllowed) {
                this.view.DisableChanges();
            }
            // The past-century count is checked only once, here. A century archived while the
            // screen is open does not re-enable the opener.
            if (model.GetPastCenturies().Centuries.Count == 0) {
                view.DisableArchivedCenturiesOpener();
            }

            model.GetCenturyPeople();
            // The first paint runs before the subscriptions below, so the view is filled even if
            // no event ever fires.
            RefreshView();
            RefreshAppointBlockDisplay();

            this.model.CompositionChanged += Model_CompositionChanged;
            this.model.AppointBlockChanged += Model_AppointBlockChanged;
            this.view.PersonDetailsRequested += View_PersonDetailsRequested;
            this.view.PersonDeedsRequested += View_PersonDeedsRequested;
            this.view.NicknameEditorRequested += View_NicknameEditorRequested;
            this.view.OpenerFallenPeople.OpenRequested += OpenerFallenPeople_OpenRequested;
            this.view.OpenerArchivedCenturies.OpenRequested += OpenerArchivedCenturies_OpenRequested;
            this.view.Closed += View_Closed;
        }

        #region Model Event Handling

        private void Model_CompositionChanged(object sender, EventArgs e) {
            RefreshView();
        }

        private void Model_AppointBlockChanged(object sender, EventArgs e) {
            RefreshAppointBlockDisplay();
        }
        #endregion


        #region View Event Handling
        /// <summary>
        /// GetPerson logs a warning and returns null for an unknown id, and then nothing opens.
        /// </summary>
        private void View_PersonDetailsRequested(object sender, long personId) {
            CenturyPersonOverview person = model.GetPerson(personId);
            if (person != null) {
                view.OpenCenturyPerson().DisplayOverview(person);
            }
        }

        private void View_PersonDeedsRequested(object sender, long personId) {
            IDeedsView deedsView = view.OpenPersonDeeds();
            deedsFactory.MakeDeedsController(deedsView).OpenForCharacter(personId);
        }

        private void View_NicknameEditorRequested(object sender, long personId) {
            INicknameEditorView nicknameEditorView = view.OpenNicknameEditor();
            NicknameEditorController nicknameEditorController = nicknameEditorFactory.MakeNicknameEditorController(
                nicknameEditorView, 
                personId);
            // A new nickname is routed through the model's CompositionChanged, so the list
            // repaints by the same path as broadcaster changes.
            nicknameEditorController.NicknameAssigned += NicknameEditorController_NicknameAssigned;
        }

        /// <summary>
        /// Disposing the model unsubscribes it from the century broadcaster, after which century
        /// changes no longer reach RefreshView.
        /// </summary>
        private void View_Closed(object sender, EventArgs e) {
            model.Dispose();
        }

        private void NicknameEditorController_NicknameAssigned(object sender, EventArgs e) {
            model.OnCompositionChanged();
        }

        private void OpenerFallenPeople_OpenRequested(object sender, EventArgs e) {
            IFallenPeopleView fallenView = view.OpenerFallenPeople.OpenFallenPeople();
            var fallenPeople = model.GetFallenPeople().FallenLegionaries;
            // The fallen people controller is created and left to run; no reference to it is kept
            // here.
            fallenPeopleFactory.MakeController(fallenView, fallenPeople);
        }

        private void OpenerArchivedCenturies_OpenRequested(object sender, EventArgs e) {
            // The archived centuries controller is likewise created without keeping a reference.
            // Its model gets the past centuries and the principales rank table.
            new ArchivedCenturiesController(
                view.OpenerArchivedCenturies.OpenArchivedCenturies(),
                new ArchivedCenturiesModel(
                    model.GetPastCenturies(),
                    model.PrincipalesRanks
                )
            );
        }
        #endregion


        /// <summary>
        /// Reads the people set fresh from the model on every call, then sets the three
        /// principales, the ordered and pending notable individuals, and the century valor.
        /// </summary>
        private void RefreshView() {
            CenturyPersonSet cp = model.GetCenturyPeople();
            view.SetOptio(cp.Optio);
            view.SetSignifer(cp.Signifer);
            view.SetTesserarius(cp.Tesserarius);
            view.SetNotableIndividuals(cp.OrderedNotableIndividuals, cp.PendingNotableIndividuals);
            view.SetCenturyValor(model.GetCenturyValor());
        }
        /// <summary>
        /// Shows whether appointing principales is blocked, read from the current people set.
        /// </summary>
        private void RefreshAppointBlockDisplay() {
            view.DisplayAppointBlock(model.GetCenturyPeople().AppointBlocked);
        }
    }

}
