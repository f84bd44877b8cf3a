/*
 * Presents one archived player's game. The constructor first sets the save control, then
 * subscribes to the save and close events and four section openers, and finally publishes the
 * player's profile to the view. The model decides save and close behaviour through its helper
 * flags: whether saving is offered and whether closing asks first. Each opener handler fills the
 * sub-view it opens from model.Player. The centuries opener builds a fresh model and controller on
 * every opening.
 */
using System;
using Vellezo.Cent.CharacterSuperstructure.Deeds;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public class ArchivedGameController
    {
        private IArchivedGameView view;
        private ArchivedGameModel model;

        public ArchivedGameController(IArchivedGameView archivedGameView, ArchivedGameModel archivedGameModel)
        {
            this.view = archivedGameView;
            this.model = archivedGameModel;
            // Runs before anything else, so the save control starts out matching the helper flags
            // chosen at construction.
            this.RefreshSaveAvailability();
            this.view.SaveRequested += View_SaveRequested;
            this.view.CloseRequested += View_CloseRequested;
            this.view.CloseConfirmed += View_CloseConfirmed;
            this.view.OpenerAltars.OpenRequested += OpenerAltars_OpenRequested;
            this.view.OpenerDeeds.OpenRequested += OpenerDeeds_OpenRequested;
            this.view.OpenerArchivedWealth.OpenRequested += OpenerArchivedWealth_OpenRequested;
            this.view.OpenerArchivedCenturies.OpenRequested += OpenerArchivedCenturies_OpenRequested;

            this.PublishPlayer();
        }

        private void View_SaveRequested(object sender, EventArgs e)
        {
            // Save clears the helper's CanSave, so the refresh that follows disables the control
            // after one save.
            this.model.Save();
            this.RefreshSaveAvailability();
        }

        private void View_CloseRequested(object sender, EventArgs e)
        {
            // Without a confirmation requirement, closing happens at once. Otherwise the view is
            // asked, and closing waits for CloseConfirmed. A save clears the requirement, so a
            // saved game closes without asking.
            if(!this.model.RequireCloseConfirm)
            {
                this.model.Close();
                return;
            }
            this.view.AskCloseConfirm();
        }

        /// <summary>
        /// The second half of the confirmed close path started in View_CloseRequested.
        /// </summary>
        private void View_CloseConfirmed(object sender, EventArgs e)
        {
            this.model.Close();
        }

        private void OpenerAltars_OpenRequested(object sender, System.EventArgs e)
        {
            this.view.OpenerAltars.OpenAltarsHistory()
                .LoadAltars(this.model.Player.Altars.Altars);
        }

        private void OpenerDeeds_OpenRequested(object sender, System.EventArgs e)
        {
            IDeedsView deedsView = this.view.OpenerDeeds.OpenDeeds();
            deedsView.DisplayCharacterName(this.model.Player.PlayerName.GetCharacterName());
            deedsView.DisplayWoundedEnemies(model.Player.WoundedEnemies.GetAsCollection());
            deedsView.DisplayDecorations(model.Player.Decorations.GetQuantities());
        }

        private void OpenerArchivedWealth_OpenRequested(object sender, System.EventArgs e)
        {
            IArchivedWealthView wealthView = this.view.OpenerArchivedWealth.OpenArchivedWealth();
            ArchivedPlayer player = this.model.Player;
            wealthView.DisplayEquipment(player.Inventory);
            wealthView.DisplayMoney(player.Inventory.Money.Cash);
            wealthView.DisplaySlaves(player.PersonalProperty.Slaves, player.PersonalProperty.SlavesFreed);
            wealthView.DisplayArtCollection(player.PersonalProperty.ArtCollectionValue);
        }

        private void OpenerArchivedCenturies_OpenRequested(object sender, System.EventArgs e)
        {
            IArchivedCenturiesView archivedCenturiesView = this.view.OpenerArchivedCenturies.OpenArchivedCenturies();
            // A new model on each opening, so a century chosen earlier is not remembered when the
            // viewer is reopened.
            ArchivedCenturiesModel model = new ArchivedCenturiesModel(this.model.Player.PastCenturies, this.model.PrincipalesRanks);
            new ArchivedCenturiesController(archivedCenturiesView, model);
        }


        private void PublishPlayer()
        {
            ArchivedPlayer player = this.model.Player;
            this.view.SetName(player.PlayerName);
            // SetDemoted is only called for demoted players. Since the profile is published once,
            // from the constructor, nothing clears it here.
            if (player.IsDemoted)
            {
                this.view.SetDemoted();
            }
            this.view.SetKoCause(player.KoCause);
            this.view.SetAttributes(player.Attributes);
            this.view.SetSkills(player.Skills);
            this.view.SetTraits(player.Traits);
            this.view.SetOpinions(player.Opinions);
            this.view.SetRank(player.Rank.RankName);
        }

        /// <summary>
        /// Reads the helper flag through the model. It must run again after anything that changes
        /// CanSave, as View_SaveRequested does.
        /// </summary>
        private void RefreshSaveAvailability()
        {
            this.view.SaveControlActivation(model.CanSave);
        }
    }
}
