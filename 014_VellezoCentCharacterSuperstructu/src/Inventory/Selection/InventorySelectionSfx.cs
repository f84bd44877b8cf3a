/*
 * Plays the configured equip sound through the SFX player each time the given model raises
 * ItemEquippedChanged. It keeps no reference to the model, only its subscription.
 */
using Vellezo.Cent.Audio;
using System;

namespace Vellezo.Cent.CharacterSuperstructure.Inventory.Selection
{
    public class InventorySelectionSfx
    {
        private AudioWrapperSfx sfxPlayer;
        private AudioEvent itemEquippedSound;

        public InventorySelectionSfx(InventorySelectionModel model, AudioWrapperSfx sfxPlayer, AudioEvent itemEquippedSound)
        {
            this.sfxPlayer = sfxPlayer;
            this.itemEquippedSound = itemEquippedSound;

            model.ItemEquippedChanged += Model_ItemEquippedChanged;
        }

        private void Model_ItemEquippedChanged(object sender, EventArgs e)
        {
            sfxPlayer.Play(itemEquippedSound);
        }
    }
}
