/*
 * Wraps an armor's authored data into a runtime item that derives combat stats, a price and
 * display text from that data. The constructor first computes a material-quality difference from
 * the quality benchmark, then a cached price multiplier; later reads reuse both, so the data must
 * be complete before construction. Getters either forward to the data or adjust a base stat by
 * that difference. The text and quick-info builders assemble ItemDataGroup rows labelled through
 * the display support's field table. The equip, store, remove and compare calls hand this object
 * to the armor-specific method of the given helper.
 */
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Equipment;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.Prices;
using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Items.Utils;
using UnityEngine;

namespace Vellezo.Cent.Items.Armors
{
    public class Armor : IArmor
    {
        private IArmorData armorData;
        private IQualityModifiersTable qualitySettings;
        private IItemDisplaySupport displaySupport;

        /// <summary>
        /// Computed once in the constructor as the quality benchmark's BaseDifference for this
        /// armor's MaterialQuality. It feeds DamageProtection, AntiArmorResistance and the quality
        /// price multiplier.
        /// </summary>
        private int materialQualityDifference;
        /// <summary>
        /// Product of four factors combined in InitPriceMultiplier. It is cached, so Value does not
        /// re-evaluate it, and later changes to the data do not move this instance's price.
        /// </summary>
        private float priceMultiplier;

        public Armor(IArmorData armorData, IQualityModifiersTable qualitySettings, IItemDisplaySupport displaySupport)
        {
            this.armorData = armorData;
            this.qualitySettings = qualitySettings;
            this.displaySupport = displaySupport;

            // Must run before InitPriceMultiplier, which reads materialQualityDifference. The data
            // fields are assigned first because MaterialQuality reads armorData.
            materialQualityDifference = armorData.BasicData.QualityBenchmark.BaseDifference(MaterialQuality);

            InitPriceMultiplier();
        }

        public IBypassDifficulty BypassDifficulty
        {
            get { return armorData.BypassDifficulty; }
        }

        public int DamageProtection
        {
            // Adds the quality difference to the base value, so base 5 with difference -2 gives 3.
            // The sum then goes through ItemUtils.AtLeast with 1.
            get { return ItemUtils.AtLeast(armorData.DamageProtection + materialQualityDifference, 1); }
        }

        public int AntiArmorResistance
        {
            get
            {
                // Multiplication binds first, so each point of quality difference is scaled by the
                // table's AntiArmorResistanceModifier before being added. Base 4, difference 2 and
                // modifier 3 give 4 + 6 = 10, which then goes through ItemUtils.AtLeast with 0.
                return ItemUtils.AtLeast(
                    armorData.AntiArmorResistance + materialQualityDifference *
                    qualitySettings.AntiArmorResistanceModifier, 0);
            }
        }

        public int MaterialQuality
        {
            get { return armorData.MaterialQuality; }
        }

        public int Splendor
        {
            get { return armorData.BasicData.Splendor; }
        }

        public string ItemId
        {
            get { return armorData.BasicData.ItemId; }
        }

        public ItemType ItemType
        {
            get { return armorData.BasicData.ItemType; }
        }

        public string DisplayName
        {
            get { return armorData.BasicData.ItemName; }
        }

        public Sprite Icon
        {
            get { return armorData.BasicData.Icon; }
        }

        public Sprite SmallIcon
        {
            get { return armorData.BasicData.SmallIcon; }
        }

        public IItemPenalty Penalties
        {
            get { return armorData.Penalties; }
        }

        public bool IsMetal
        {
            get { return armorData.IsMetal; }
        }

        public string PermissionType
        {
            get { return armorData.PermissionType; }
        }

        public Formation.IFormationProtection FormationValues
        {
            get { return armorData.FormationValues; }
        }

        /// <summary>
        /// Hands the cached multiplier to the basic data's FullPrice, where the price itself is
        /// computed.
        /// </summary>
        public int Value()
        {
            return armorData.BasicData.FullPrice(priceMultiplier);
        }

        public ItemTextInfo GetTextInfo()
        {
            // Groups are added in display order: protection, bypass difficulty, penalties, then
            // splendor and price. AddDataGroup drops any group that ends up with no rows.
            var textInfo = new ItemTextInfo(DisplayName);

            var f = displaySupport.ItemFields;

            var protectionGroup = new ItemDataGroup();
            protectionGroup.AddDatum(ItemDatumFactory.MakeDatum(f.DamageProtection, DamageProtection));
            protectionGroup.AddDatum(ItemDatumFactory.MakeDatum(f.AntiArmorResistance, AntiArmorResistance));
            protectionGroup.AddDatum(ItemDatumFactory.MakeDatum(f.QualityMaterial, MaterialQuality));
            textInfo.AddDataGroup(protectionGroup);

            // Only positive body-part values become rows, so zero or negative entries are left
            // out. A bypass group with no positive value is dropped entirely.
            void AddBypassDifficulty(ItemDataGroup bypassDifficultyDataGroup, string bpName, int bypassDifficulty)
            {
                if (bypassDifficulty > 0) {
                    bypassDifficultyDataGroup.AddDatum(ItemDatumFactory.MakeDatum(bpName, bypassDifficulty));
                }
            }

            var bypassDifficultyGroup = new ItemDataGroup(f.ArmorBypassDifficulty);
            AddBypassDifficulty(bypassDifficultyGroup, f.Head, BypassDifficulty.Head);
            AddBypassDifficulty(bypassDifficultyGroup, f.Neck, BypassDifficulty.Neck);
            AddBypassDifficulty(bypassDifficultyGroup, f.Torso, BypassDifficulty.Torso);
            AddBypassDifficulty(bypassDifficultyGroup, f.Arm, BypassDifficulty.Arm);
            AddBypassDifficulty(bypassDifficultyGroup, f.Groin, BypassDifficulty.Groin);
            AddBypassDifficulty(bypassDifficultyGroup, f.Leg, BypassDifficulty.Leg);
            textInfo.AddDataGroup(bypassDifficultyGroup);

            var penaltiesDataGroup = displaySupport.MakePenaltiesDataGroup(Penalties);
            textInfo.AddDataGroup(penaltiesDataGroup);

            var technicalsGroup = new ItemDataGroup();
            technicalsGroup.AddDatum(ItemDatumFactory.MakeDatum(f.Splendor, Splendor));
            // The price row reuses Value, so it reflects the multiplier cached at construction.
            technicalsGroup.AddDatum(ItemDatumFactory.MakeDatum(f.Price, Value()));
            textInfo.AddDataGroup(technicalsGroup);

            return textInfo;
        }

        /// <summary>
        /// Formation view with three groups: material quality, penalties, then a titled formation
        /// group holding only the kill-protection value.
        /// </summary>
        public ItemTextInfo GetTextInfoFormation()
        {
            var textInfo = new ItemTextInfo(DisplayName);
            var f = displaySupport.ItemFields;

            var qualityGroup = new ItemDataGroup();
            qualityGroup.AddDatum(ItemDatumFactory.MakeDatum(f.QualityMaterial, MaterialQuality));
            textInfo.AddDataGroup(qualityGroup);

            var penaltiesDataGroup = displaySupport.MakePenaltiesDataGroup(Penalties);
            textInfo.AddDataGroup(penaltiesDataGroup);

            var protectionGroup = new ItemDataGroup(f.Formation);
            protectionGroup.AddDatum(ItemDatumFactory.MakeDatum(f.FormationKillProtection, FormationValues.KillProtection));
            textInfo.AddDataGroup(protectionGroup);

            return textInfo;
        }

        /// <summary>
        /// Passes 0 first, then material quality, splendor, and the bypass and penalty differences
        /// from standard.
        /// </summary>
        public ItemQuickInfo GetQuickInfo()
        {
            return new ItemQuickInfo(0, MaterialQuality, Splendor,
                BypassDifficulty.DifferenceFromStandard, Penalties.DifferenceFromStandard);
        }

        /// <summary>
        /// Double dispatch: the comparator receives this object through its armor-specific method,
        /// so callers holding a general item need no type check. The equip, store and remove
        /// methods below follow the same pattern.
        /// </summary>
        public ItemComparison CompareToEquipped(IEquipmentComparator comparator)
        {
            return comparator.CompareToArmor(this);
        }

        public bool EquipItem(IItemEquipper equipper)
        {
            return equipper.EquipArmor(this);
        }

        public void StoreItem(IItemStorer storer)
        {
            storer.StoreArmor(this);
        }

        public void RemoveItem(IItemStorer storer)
        {
            storer.RemoveArmor(this);
        }

        /// <summary>
        /// Builds a new instance from the same data, settings and display references, which are
        /// shared rather than copied. The quality difference and price multiplier are recomputed
        /// from them.
        /// </summary>
        public IArmor Clone()
        {
            return new Armor(armorData, qualitySettings, displaySupport);
        }

        /// <summary>
        /// Asks the data's evaluator for one factor each from quality difference, splendor, bypass
        /// difference and penalty difference. PriceUtils.CombinePriceMultipliers then merges the
        /// four into priceMultiplier.
        /// </summary>
        private void InitPriceMultiplier()
        {
            var priceMultiplierEvaluator = armorData.BasicData.PriceMultiplierEvaluator;

            float qualityMultiplier = priceMultiplierEvaluator.CalculateQualityMultiplier(materialQualityDifference);
            float splendorMultiplier = priceMultiplierEvaluator.CalculateSplendorMultiplier(Splendor);
            float bypassDifficultyMultiplier =
                priceMultiplierEvaluator.CalculateBypassDifficultyMultiplier(BypassDifficulty.DifferenceFromStandard);
            float penaltiesMultiplier =
                priceMultiplierEvaluator.CalculatePenaltiesMultiplier(Penalties.DifferenceFromStandard);

            priceMultiplier = PriceUtils.CombinePriceMultipliers(new[] {
                qualityMultiplier,
                splendorMultiplier,
                bypassDifficultyMultiplier,
                penaltiesMultiplier
            });
        }
    }
}
