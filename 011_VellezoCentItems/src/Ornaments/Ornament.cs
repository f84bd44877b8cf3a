/*
 * Runtime ornament item built from ornament data. It exposes identity and splendor, prices itself
 * from a splendor-only multiplier computed in the constructor, and builds minimal display info.
 * Equip, store, remove and compare calls pass this object to the ornament-specific method of the
 * given helper.
 */
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Prices;
using UnityEngine;

namespace Vellezo.Cent.Items.Ornaments {
    public class Ornament : IOrnament {
        private IOrnamentData ornamentData;
        private IItemDisplaySupport displaySupport;

        /// <summary>
        /// Set once by InitPriceMultiplier from splendor alone, and reused by Value.
        /// </summary>
        private float priceMultiplier;

        public Ornament(IOrnamentData ornamentData, IItemDisplaySupport displaySupport) {
            this.ornamentData = ornamentData;
            this.displaySupport = displaySupport;

            InitPriceMultiplier();
        }

        public int Splendor {
            get { return ornamentData.BasicData.Splendor; }
        }

        public string ItemId {
            get { return ornamentData.BasicData.ItemId; }
        }

        public ItemType ItemType {
            get { return ornamentData.BasicData.ItemType; }
        }

        public string DisplayName {
            get { return ornamentData.BasicData.ItemName; }
        }

        public Sprite Icon {
            get { return ornamentData.BasicData.Icon; }
        }

        public Sprite SmallIcon {
            get { return ornamentData.BasicData.SmallIcon; }
        }

        public string OrnamentType {
            get { return ornamentData.OrnamentType; }
        }

        public int Value() {
            return ornamentData.BasicData.FullPrice(priceMultiplier);
        }

        /// <summary>
        /// Both rows are always added, so the technicals group is never empty and always survives
        /// AddDataGroup.
        /// </summary>
        public ItemTextInfo GetTextInfo() {
            var textInfo = new ItemTextInfo(DisplayName);

            var f = displaySupport.ItemFields;
            var technicalsGroup = new ItemDataGroup();
            technicalsGroup.AddDatum(ItemDatumFactory.MakeDatum(f.Splendor, Splendor));
            technicalsGroup.AddDatum(ItemDatumFactory.MakeDatum(f.Price, Value()));

            textInfo.AddDataGroup(technicalsGroup);

            return textInfo;
        }

        /// <summary>
        /// Returns a name-only info with no groups, since nothing is added after construction.
        /// </summary>
        public ItemTextInfo GetTextInfoFormation() {
            var textInfo = new ItemTextInfo(DisplayName);

            return textInfo;
        }

        public ItemQuickInfo GetQuickInfo() {
            // Only splendor, in the third position, is filled; every other argument is 0.
            return new ItemQuickInfo(0, 0, Splendor, 0, 0);
        }

        public ItemComparison CompareToEquipped(IEquipmentComparator comparator) {
            return comparator.CompareToOrnament(this);
        }

        public bool EquipItem(IItemEquipper equipper) {
            return equipper.EquipOrnament(this);
        }

        public void StoreItem(IItemStorer storer) {
            storer.StoreOrnament(this);
        }

        public void RemoveItem(IItemStorer storer) {
            storer.RemoveOrnament(this);
        }

        /// <summary>
        /// Creates a new instance over the same data and display references, and the multiplier is
        /// recomputed.
        /// </summary>
        public IOrnament Clone() {
            return new Ornament(ornamentData, displaySupport);
        }

        /// <summary>
        /// No factors are combined here: the evaluator's splendor multiplier becomes the whole
        /// price multiplier.
        /// </summary>
        private void InitPriceMultiplier() {
            var priceMultiplierEvaluator = ornamentData.BasicData.PriceMultiplierEvaluator;

            priceMultiplier = priceMultiplierEvaluator.CalculateSplendorMultiplier(Splendor);
        }
    }
}
