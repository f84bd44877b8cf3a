/*
 * Drives an in-dialogue stats panel by connecting an IInDialogueStatsView to an
 * InDialogueStatsModel. The view raises a selection event for the player, the century or one
 * legionary by id, and each handler pulls a fresh overview from the model and pushes its values
 * into the view. The model signals either a century transfer, which rebuilds the legionary buttons
 * and resets the selection, or a refresh request, which makes the view replay its current
 * selection. The controller owns the model: Dispose detaches every handler and disposes the model.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.CharacterSuperstructure.Entities.Summaries;
using Vellezo.Cent.Combat.Actions.Utilities;
using Vellezo.Cent.Combat.Formation.Utils;
using System;

namespace Vellezo.Cent.DialogueSystemIntegration.StatsDisplay
{
    public sealed class InDialogueStatsController : IDisposable
    {
        private IInDialogueStatsView view;
        private InDialogueStatsModel model;

        /// <summary>
        /// Set by the first Dispose, so later calls neither unsubscribe nor dispose the model
        /// again.
        /// </summary>
        private bool disposed;

        public InDialogueStatsController(IInDialogueStatsView idsView, InDialogueStatsModel idsModel)
        {
            this.view = idsView;
            this.model = idsModel;

            // The view handlers are attached before the buttons are built and the start selection
            // is set, so any selection event raised during SetToStartSelection already reaches
            // this controller.
            view.PlayerSelected += View_PlayerSelected;
            view.CenturySelected += View_CenturySelected;
            view.LegionarySelected += View_LegionarySelected;
            view.CreateSelectableLegionaries(model.GetLegionaryLabels());
            view.SetToStartSelection();
            model.CenturyTransferred += Model_CenturyTransferred;
            model.RefreshRequesting += Model_RefreshRequesting;
        }

        private void View_PlayerSelected(object sender, EventArgs e)
        {
            PlayerOverview data = model.GetPlayerData();
            view.DisplayAttributes(data.AttributesLevelable, data.Character.EffectiveAttributes);
            view.DisplayLegionarySkills(data.SkillsLevelable);
            view.DisplayThrowDefense(CombatValuesRetriever.GetThrowDefense(data.Character));
            view.DisplayMorale(data.Character.NonAbilityStats.Morale);
            view.DisplayFatigue(data.Character.NonAbilityStats.Fatigue);
            view.DisplayHealth(data.Character.NonAbilityStats.Health);
            view.DisplayFullReputation(data.Traits, data.Opinions);
        }

        private void View_CenturySelected(object sender, EventArgs e)
        {
            CenturyOverview data = model.GetCenturyData();
            view.DisplayAttributes(data.AttributesLevelable, data.Unit.EffectiveAttributes);
            view.DisplayCenturySkills(data.SkillsLevelable, data.CenturySkillsLevelable);
            // A century is a unit, not a character. Throw defense comes from
            // BattleValuesRetriever, and morale and fatigue come straight from the unit. There is
            // no health or reputation to show, so those parts are switched off.
            view.DisplayThrowDefense(BattleValuesRetriever.GetThrowDefense(data.Unit));
            view.DisplayMorale(data.Unit.Morale);
            view.DisplayFatigue(data.Unit.Fatigue);
            view.DeactivateHealth();
            view.HideReputation();
        }

        private void View_LegionarySelected(object sender, long legionaryId)
        {
            CenturyPersonOverview data = model.GetLegionaryData(legionaryId);
            // A null result means the model's person factory had no overview for this id. The view
            // then reports it and returns to the start selection instead of keeping the previous
            // display.
            if (data != null)
            {
                Character character = data.Legionary.ContainedCharacter;
                view.DisplayAttributes(data.AttributesLevelable, character.EffectiveAttributes);
                view.DisplayLegionarySkills(data.SkillsLevelable);
                view.DisplayThrowDefense(CombatValuesRetriever.GetThrowDefense(data.Legionary.ContainedCharacter));
                view.DisplayMorale(character.NonAbilityStats.Morale);
                view.DisplayFatigue(character.NonAbilityStats.Fatigue);
                view.DisplayHealth(character.NonAbilityStats.Health);
                // A legionary shows only valor, not the traits and opinions shown for the player.
                view.DisplayValorOnly(data.Valor);
            }
            else
            {
                view.DisplayCharacterNotFound();
                view.SetToStartSelection();
            }
        }

        /// <summary>
        /// The buttons are rebuilt before the selection is reset, as in the constructor, so the
        /// start selection is set on the new buttons and not on the removed ones.
        /// </summary>
        private void Model_CenturyTransferred(object sender, EventArgs e)
        {
            view.CreateSelectableLegionaries(model.GetLegionaryLabels());
            view.SetToStartSelection();
        }

        private void Model_RefreshRequesting(object sender, EventArgs e)
        {
            // The controller keeps no record of which entry is selected; the view owns that state
            // and replays it.
            view.RefreshCurrentSelection();
        }

        public void Dispose()
        {
            if (!disposed)
            {
                disposed = true;
                view.PlayerSelected -= View_PlayerSelected;
                view.CenturySelected -= View_CenturySelected;
                view.LegionarySelected -= View_LegionarySelected;
                model.CenturyTransferred -= Model_CenturyTransferred;
                model.RefreshRequesting -= Model_RefreshRequesting;

                model.Dispose();
            }
        }
    }
}
