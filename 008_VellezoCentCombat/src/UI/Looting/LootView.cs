/*
 * Presents the outcome of looting: DisplayLoot writes the looter's name and money and hands the
 * items to a StashDisplay, which also raises the content and comparison requests that this view
 * forwards. Closing takes two steps: the close button only raises DestroyRequested, and whoever
 * handles it calls Destroy, which raises Closed and then removes the view's GameObject.
 */
using System;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;

using Vellezo.Cent.CharacterSuperstructure.UI.Inventory.Selection;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Combat.Looting;
using Vellezo.Cent.Common.UI.Fading;
using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Display;

using TMPro;

namespace Vellezo.Cent.Combat.UI.Looting
{
    public class LootView : MonoBehaviour, ILootView, IFadeoutDestroyable
    {
        [SerializeField] private TMP_Text txtLooterName;
        [SerializeField] private TMP_Text txtMoneyGained;
        [SerializeField] private StashDisplay lootDisplay;
        [SerializeField] private Button btnClose;

        [Space]
        [SerializeField] private ItemComparisonDisplay comparisonDisplayPrefab;

        /// <summary>
        /// These events have no backing field; subscribers are attached straight to the stash
        /// display, so they hold only while lootDisplay exists.
        /// </summary>
        public event EventHandler FullStashContentRequested
        {
            add => lootDisplay.FullStashContentRequested += value;
            remove => lootDisplay.FullStashContentRequested -= value;
        }
        public event EventHandler<ItemType> StashTypeContentRequested
        {
            add => lootDisplay.StashTypeContentRequested += value;
            remove => lootDisplay.StashTypeContentRequested -= value;
        }
        public event EventHandler<IItem> ComparisonRequested
        {
            add => lootDisplay.ComparisonRequested += value;
            remove => lootDisplay.ComparisonRequested -= value;
        }

        public event EventHandler DestroyRequested;
        public event EventHandler Closed;

        public void DisplayLoot(LootDisplayInfo displayInfo)
        {
            txtLooterName.SetText(displayInfo.LooterName);
            txtMoneyGained.SetText(ReadableValue.NumberToString(displayInfo.Money, false));

            lootDisplay.DisplayStash(displayInfo.Items);
        }

        public void DisplayItemComparison(ItemComparison comparison)
        {
            // Invalid comparisons are ignored; each valid one creates a new comparison display
            // parented to this view.
            if (comparison.IsValid)
            {
                ItemComparisonDisplay comparisonDisplay = Instantiate(comparisonDisplayPrefab, transform);
                comparisonDisplay.DisplayComparison(comparison);
            }
        }

        /// <summary>
        /// Replaces only the stash content; the looter name and money text are left as they are.
        /// </summary>
        public void DisplaySpecificItems(IReadOnlyCollection<IItem> lootItems)
        {
            lootDisplay.DisplayStash(lootItems);
        }

        public void Destroy()
        {
            // Closed fires before destruction so listeners can still reach this view; the
            // one-argument Destroy below is UnityEngine.Object.Destroy, not this method.
            Closed?.Invoke(this, EventArgs.Empty);
            Destroy(gameObject);
        }

        private void Awake()
        {
            btnClose.onClick.AddListener(Close);
        }

        private void Close()
        {
            DestroyRequested?.Invoke(this, EventArgs.Empty);
        }

        private void OnValidate()
        {
        }
    }
}
