/*
 * Connects an inventory screen's view events to an InventorySelectionModel. When the view asks for
 * a character, a stash filter, an equip, a comparison or a leggings clear, the controller forwards
 * the request to the model and pushes the resulting data back to the view. The model holds the
 * selected character, so every display call reads from whichever character was selected last.
 * Equipment changes are refused while the model reports the stash as blocked.
 */
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Skills.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    public class InventorySelectionController
    {
        private IInventorySelectionView view;
        private InventorySelectionModel model;

        /// <summary>
        /// Subscribes to all eight view events before initialising the view, so any request the
        /// view raises during InitSelection already reaches a handler.
        /// </summary>
        public InventorySelectionController(IInventorySelectionView view, InventorySelectionModel model)
        {
            this.view = view;
            this.model = model;

            view.PlayerInventoryRequested += View_PlayerInventoryRequested;
            view.LegionariesListRequested += View_LegionariesListRequested;
            view.LegionaryInventoryRequested += View_LegionaryInventoryRequested;
            view.FullStashContentRequested += View_FullStashContentRequested;
            view.StashTypeContentRequested += View_StashTypeContentRequested;
            view.EquipRequested += View_EquipRequested;
            view.ComparisonRequested += View_ComparisonRequested;
            view.LeggingsClearRequested += View_LeggingsClearRequested;

            // With no century people there are no legionaries to list, so the century part of the
            // selection is disabled.
            if (!model.HasCenturyPeople)
            {
                view.DisableCenturySelection();
            }

            view.InitSelection();
            // Tells the view up front whether equipment can change; the equip and leggings
            // handlers below check the same flag.
            view.DisplayEqChangeAvailability(model.IsStashBlocked);
        }

        private void View_PlayerInventoryRequested(object sender, EventArgs e)
        {
            model.SelectPlayer();
            LoadCurrentInventory();
        }

        private void View_LegionariesListRequested(object sender, EventArgs e)
        {
            view.InitLegionaries(model.GetLegionaryLabels());
        }

        /// <summary>
        /// The id goes to the model as it is. If no legionary has it, the model keeps the previous
        /// character, so the reload below shows that character again.
        /// </summary>
        private void View_LegionaryInventoryRequested(object sender, long characterId)
        {
            model.SelectLegionary(characterId);
            LoadCurrentInventory();
        }

        /// <summary>
        /// Stash display requests change no equipment, so the summaries are not recomputed here.
        /// </summary>
        private void View_FullStashContentRequested(object sender, EventArgs e)
        {
            view.DisplayStash(model.GetFullStash());
        }

        private void View_StashTypeContentRequested(object sender, ItemType itemType)
        {
            view.DisplayStash(model.GetStashByType(itemType));
        }

        private void View_EquipRequested(object sender, IItem itemToEquip)
        {
            // Checked here because the model's EquipItem does not look at IsStashBlocked itself.
            if (model.IsStashBlocked)
            {
                view.DisplayEqChangeBlockedMessage();
                return;
            }

            // The model raises its equip event on success, which drives the equip sound; the stash
            // is then redrawn with the current type filter and the summaries are recomputed.
            model.EquipItem(itemToEquip);
            view.DisplayStash(model.GetCurrentlySelectedStash()); // Some missiles may run out after an equip operation.
            RefreshSummaries();
        }

        private void View_ComparisonRequested(object sender, IItem itemViewing)
        {
            ItemComparison itemComparison = model.CompareItem(itemViewing);
            view.DisplayItemComparison(itemComparison);
        }

        private void View_LeggingsClearRequested(object sender, EventArgs e)
        {
            if (model.IsStashBlocked)
            {
                view.DisplayEqChangeBlockedMessage();
                return;
            }

            model.ClearLeggings();
            view.DisplayStash(model.GetCurrentlySelectedStash()); // Some missiles may return to "stash stock" after an equip operation or when clearing leggings.
            RefreshSummaries();
        }

        /// <summary>
        /// Full redraw after a selection change: name, equipment, filtered stash and all summaries
        /// are read from the model's current character.
        /// </summary>
        private void LoadCurrentInventory()
        {
            view.DisplayName(model.GetName());
            view.DisplayEquipment(model.GetInventory());
            view.DisplayStash(model.GetCurrentlySelectedStash());
            RefreshSummaries();
            if (model.IsPlayer)
            {
                view.DisplayMoney(model.GetMoney()); // CenturyPerson's inventories do not account for money.
            }
        }

        /// <summary>
        /// Each model getter builds a fresh value from the current character, so this is called
        /// after any change to equipment or selection.
        /// </summary>
        private void RefreshSummaries()
        {
            view.DisplayArmorSummary(model.GetArmorSummary());
            view.DisplayMeleeDamageSummary(model.GetMeleeDamageSummary());
            view.DisplayPenaltySummary(model.GetPenaltySummary());
            view.DisplaySplendor(model.GetSplendor());
            view.DisplayThrowDefense(model.GetThrowDefense());
        }
    }
}
