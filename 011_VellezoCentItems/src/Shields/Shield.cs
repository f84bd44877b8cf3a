/*
 * Runtime shield built from shield data and display support. The constructor computes the
 * crafting-quality difference from the benchmark once and folds it, together with splendor and
 * penalties, into a cached price multiplier. Guard and Attack add that same difference and clamp
 * at zero. The text-info methods assemble grouped display data, and the compare, equip, store and
 * remove methods hand this shield to shield-specific calls on the collaborator.
 */
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.Prices;
using Vellezo.Cent.Items.Utils;


using UnityEngine;

namespace Vellezo.Cent.Items.Shields
{
    public class Shield : IShield
    {
        private IShieldData shieldData;
        private IItemDisplaySupport displaySupport;
        /// <summary>
        /// Crafting quality minus the benchmark base, computed once in the constructor and not
        /// recomputed afterwards.
        /// </summary>
        private int craftingQualityDifference;

        /// <summary>
        /// Combined quality, splendor and penalty multiplier, set once by InitPriceMultiplier and
        /// passed to FullPrice on every Value call.
        /// </summary>
        private float priceMultiplier;

        public Shield(IShieldData shieldData, IItemDisplaySupport displaySupport)
        {
            this.shieldData = shieldData;
            this.displaySupport = displaySupport;
            // Must come before InitPriceMultiplier, which reads this difference; CraftingQuality
            // already works here because shieldData is assigned above.
            this.craftingQualityDifference = shieldData.BasicData.QualityBenchmark.BaseDifference(CraftingQuality);
            InitPriceMultiplier();
        }

        public int CraftingQuality => shieldData.CraftingQuality;

        /// <summary>
        /// Crafting quality shifts guard one for one, so guard 3 with a difference of -5 gives -2,
        /// which is clamped to 0.
        /// </summary>
        public int Guard => ItemUtils.AtLeast(shieldData.Guard + craftingQualityDifference, 0);

        public int Attack => ItemUtils.AtLeast(shieldData.Attack + craftingQualityDifference, 0);

        public ShieldType ShieldType => shieldData.ShieldType;

        public int Splendor => shieldData.BasicData.Splendor;

        public string ItemId => shieldData.BasicData.ItemId;

        public ItemType ItemType => shieldData.BasicData.ItemType;

        public string DisplayName => shieldData.BasicData.ItemName;

        public Sprite Icon => shieldData.BasicData.Icon;

        public Sprite SmallIcon => shieldData.BasicData.SmallIcon;

        public IItemPenalty Penalties => shieldData.Penalties;

        public int Value()
        {
            // The price is recomputed from the basic data on each call, but the multiplier is the
            // one cached at construction.
            return shieldData.BasicData.FullPrice(priceMultiplier);
        }

        /// <summary>
        /// Builds three groups in order: combat stats, penalties formatted by the display support,
        /// then splendor and price.
        /// </summary>
        public ItemTextInfo GetTextInfo()
        {
            ItemTextInfo infoContainer = new ItemTextInfo(DisplayName);
            IItemFieldTable fields = displaySupport.ItemFields;

            ItemDataGroup combatGroup = new ItemDataGroup();
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.ShieldGuard, Guard));
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.ShieldAttack, Attack));
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityCrafting, CraftingQuality));
            infoContainer.AddDataGroup(combatGroup);

            ItemDataGroup penaltyGroup = displaySupport.MakePenaltiesDataGroup(Penalties);
            infoContainer.AddDataGroup(penaltyGroup);

            ItemDataGroup othersGroup = new ItemDataGroup();
            othersGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Splendor, Splendor));
            othersGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.Price, Value()));
            infoContainer.AddDataGroup(othersGroup);

            return infoContainer;
        }

        /// <summary>
        /// Same combat and penalty groups as GetTextInfo, without the splendor and price group.
        /// </summary>
        public ItemTextInfo GetTextInfoFormation()
        {
            ItemTextInfo infoContainer = new ItemTextInfo(DisplayName);
            IItemFieldTable fields = displaySupport.ItemFields;

            ItemDataGroup combatGroup = new ItemDataGroup();
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.ShieldGuard, Guard));
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.ShieldAttack, Attack));
            combatGroup.AddDatum(ItemDatumFactory.MakeDatum(fields.QualityCrafting, CraftingQuality));
            infoContainer.AddDataGroup(combatGroup);

            ItemDataGroup penaltyGroup = displaySupport.MakePenaltiesDataGroup(Penalties);
            infoContainer.AddDataGroup(penaltyGroup);
            return infoContainer;
        }

        public ItemQuickInfo GetQuickInfo()
        {
            // The zero arguments are values a shield does not supply, and ItemQuickInfoDatum hides
            // any field whose value is 0.
            return new ItemQuickInfo(
                CraftingQuality,
                0,
                Splendor,
                0,
                Penalties.DifferenceFromStandard
                );
        }

        /// <summary>
        /// Double dispatch hands the comparator the concrete shield without a cast; the same holds
        /// for the equip, store and remove methods.
        /// </summary>
        public ItemComparison CompareToEquipped(IEquipmentComparator comparator)
        {
            return comparator.CompareToShield(this);
        }

        public bool EquipItem(IItemEquipper equipper)
        {
            return equipper.EquipShield(this);
        }

        public void StoreItem(IItemStorer storer)
        {
            storer.StoreShield(this);
        }

        public void RemoveItem(IItemStorer storer)
        {
            storer.RemoveShield(this);
        }

        /// <summary>
        /// Shares the same data and display support objects, and the constructor recomputes the
        /// derived values.
        /// </summary>
        public IShield Clone()
        {
            return new Shield(shieldData, displaySupport);
        }

        /// <summary>
        /// Bypass difficulty is not priced for shields. The other three multipliers combine
        /// additively, so 1.2, 1.1 and 0.9 give 1.2.
        /// </summary>
        private void InitPriceMultiplier()
        {
            IPriceMultiplierEvaluator evaluator = shieldData.BasicData.PriceMultiplierEvaluator;
            float qualityMult = evaluator.CalculateQualityMultiplier(craftingQualityDifference);
            float splendorMult = evaluator.CalculateSplendorMultiplier(Splendor);

            float penaltiesMult = evaluator.CalculatePenaltiesMultiplier(Penalties.DifferenceFromStandard);
            priceMultiplier = PriceUtils.CombinePriceMultipliers(qualityMult, splendorMult, penaltiesMult);
        }

    }
}
