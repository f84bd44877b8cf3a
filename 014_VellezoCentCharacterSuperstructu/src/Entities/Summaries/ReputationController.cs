/*
 * Drives the player reputation view. Traits, opinions and trait influence are displayed once in
 * the constructor, and the altar and deeds openers are handled when requested.
 */
using System;

using UnityEngine;

using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.Characters.Traits;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Summaries {
    public class ReputationController {
        private IReputationView view;
        private ReputationModel model;

        private DeedsBrowsingFactory deedsFactory;

        public ReputationController(
                IReputationView reputationView,
                ReputationModel reputationModel,
                DeedsBrowsingFactory deedsFactory) {
            this.view = reputationView;
            this.model = reputationModel;
            this.deedsFactory = deedsFactory;

            // Shown only here; nothing in this controller repaints them if traits or opinions
            // change while the view is open.
            this.view.Display(model.Traits, model.Opinions);
            view.DisplayTraitInfluence(model.TraitInfluence);

            view.OpenerAltars.OpenRequested += OpenerAltars_OpenRequested;
            view.OpenerDeeds.OpenRequested += OpenerDeeds_OpenRequested;
        }

        private void OpenerAltars_OpenRequested(object sender, EventArgs e) {
            // Each open request opens the altars history again and loads the altars the model
            // returns at that moment.
            view.OpenerAltars.OpenAltarsHistory().LoadAltars(model.ErectedAltars);
        }

        private void OpenerDeeds_OpenRequested(object sender, EventArgs e) {
            IDeedsView deedsView = view.OpenerDeeds.OpenDeeds();
            // Deeds always open for the player's id, read from the model at the time of the
            // request.
            deedsFactory.MakeDeedsController(deedsView).OpenForCharacter(model.PlayerId);
        }
    }
}
