/*
 * Checks the item pipeline end to end. Armor and weapon variants are resolved against their
 * parents, turned into items by the factory from ItemAssets, and priced. An item placed in a
 * carrier is then shown in a hover tooltip built from three nested prefabs, and Lines flattens the
 * tooltip text so a whole details screen can be compared as one string.
 */
using System.Linq;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Database;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.UI;
using Vellezo.Cent.Items.UI.Tooltips;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.Common.Build;

namespace Cent.Tests.Items
{
    public class ItemTests
    {
        /// <summary>
        /// A variant stores only its differences from the parent: material quality and the
        /// quickness penalty here, with an empty bypass difference.
        /// </summary>
        private static ArmorDataVariant Variant(ArmorData parent, string id, int diffQuality, int diffQuickness)
        {
            return EngineHost.Asset<ArmorDataVariant>(v => v.With("parent", parent).With("diffMaterialQuality", diffQuality)
                .With("basicData", new BasicItemDataVariant().With("itemId", id).With("itemName", new LocalizableText(id.ToUpperInvariant())))
                .With("diffArmorBypassDifficulty", new BypassDifficultyVariant()).With("diffPenalties", new ItemPenaltyVariant().With("diffQuickness", diffQuickness)));
        }

        /// <summary>A text's tooltip on hover, as the tooltip prefab shows an item's details.</summary>
        internal static GameObject TooltipTarget(ItemCarrier carrier)
        {
            // The prefabs nest inward: rows go into groups, groups into the details display, and
            // the details display is the tooltip shown for the carrier.
            var rowPrefab = EngineHost.Prefab(() =>
            {
                var pair = new GameObject("Row").AddComponent<TextPair>();
                return pair.With("txtName", pair.gameObject.AddComponent<TextMeshProUGUI>()).With("txtValue", Child<TextMeshProUGUI>(pair, "Value")).gameObject;
            });
            var groupPrefab = EngineHost.Prefab(() =>
            {
                var group = new GameObject("Group").AddComponent<DetailRowGroup>();
                return group.With("txtGroupName", Child<TextMeshProUGUI>(group, "Title")).With("rowPrefab", rowPrefab.GetComponent<TextPair>()).gameObject;
            });
            var tooltipPrefab = EngineHost.Prefab(() =>
            {
                var details = new GameObject("Details").AddComponent<ItemDetailsDisplay>();
                return details.With("txtName", Child<TextMeshProUGUI>(details, "Name")).With("detailsContainer", details.gameObject.AddComponent<ContainerTransform>())
                    .With("groupPrefab", groupPrefab.GetComponent<DetailRowGroup>()).gameObject;
            });
            var target = carrier.gameObject;
            target.AddComponent<TooltipStrategyItemDetails>().With("currentItemCarrier", carrier).With("tooltipPrefab", tooltipPrefab.GetComponent<ItemDetailsDisplay>());
            // Makes the carrier's own object hoverable, so EngineHost.Hover on the returned object
            // brings up its tooltip.
            Common.TooltipTests.Hoverable(target, 0);
            return target;
        }

        /// <summary>
        /// Drops blank lines and surrounding spaces, so "A\n  B\n\n" becomes "A|B" whatever the
        /// layout's indentation.
        /// </summary>
        internal static string Lines(string screen) => string.Join("|", screen.Split('\n').Select(l => l.Trim()).Where(l => l.Length > 0));

        [Fact]
        public void AnItemFoundByIdIsMadeWithItsQualityPriceAndPenaltiesAndShownInItsTooltip()
        {
            EngineHost.Reset();
            var factory = ItemAssets.Factory();
            var lorica = ItemAssets.Armor("lorica", ItemType.TorsoArmor, 3, quickness: 2, endurance: 1);
            var database = EngineHost.Asset<ItemDatabase>(d => d.With("armors", new ArmorData[] { lorica, Variant(lorica, "lorica_fine", 2, -1) }));

            IArmor armor = factory.MakeArmor(database.GetArmor("lorica_fine"));
            // From protection 3, resistance 4 and quickness 2, the fine variant (+2 quality, -1
            // quickness) is expected at protection 5, resistance 10, quality 7 against the
            // benchmark 5, and quickness 1.
            Assert.Equal((5, 10, 7, 1, 1), (armor.DamageProtection, armor.AntiArmorResistance, armor.MaterialQuality, armor.Penalties.Quickness, armor.Penalties.Endurance));
            // The better variant is worth 140, while the plain parent keeps its base price of 100.
            Assert.Equal(140, armor.Value());
            Assert.Equal(100, factory.MakeArmor(database.GetArmor("lorica")).Value());

            GameObject target = null;
            EngineHost.LoadObjects(() => target = TooltipTarget(new GameObject("Slot").AddComponent<ItemCarrier>()));
            target.GetComponent<ItemCarrier>().ContainedItem = armor;
            EngineHost.Hover(target);
            EngineHost.Frame(2);
            // Stats appear as their field keys, group by group, and end with splendor 0 and a
            // price that matches Value.
            Assert.Equal("LORICA_FINE|damageProtection|5|antiArmorResistance|10|qualityMaterial|7|bypassDifficulty|torso|5|penalties|endurance|1|quickness|1|splendor|0|price|140",
                Lines(EngineHost.Screen()));
        }

        [Fact]
        public void QualityBelowTheBenchmarkAndHeavierPenaltiesLowerPriceAndStatsDownToTheirFloors()
        {
            EngineHost.Reset();
            // The poor variant lowers quality by 2 and adds one quickness point to a parent with
            // protection 2 and resistance 4.
            var poor = ItemAssets.Factory().MakeArmor(Variant(ItemAssets.Armor("lorica", ItemType.TorsoArmor, 2, quickness: 2), "lorica_poor", -2, 1));
            // Protection and resistance are expected at 1 and 0, and quickness at 3.
            Assert.Equal((1, 0, 3), (poor.DamageProtection, poor.AntiArmorResistance, poor.Penalties.Quickness));
            Assert.Equal(14, poor.Value());
        }

        [Fact]
        public void WeaponDamageFollowsMaterialQualityAndAccuracyCraftingQuality()
        {
            EngineHost.Reset();
            // Material quality +2 and crafting quality -1 over the benchmark 5 give qualities 7
            // and 4, and damage 3–8 is expected at 5–10 with accuracy -1.
            var data = EngineHost.Asset<WeaponDataVariant>(v => v.With("parent", ItemAssets.Weapon("gladius", WeaponSkillType.ShortSword))
                .With("basicData", new BasicItemDataVariant()).With("diffMaterialQuality", 2).With("diffCraftingQuality", -1));
            var weapon = ItemAssets.Factory().MakeWeapon(data);
            Assert.Equal((5, 10, -1, 7, 4), (weapon.DamageMin, weapon.DamageMax, weapon.Accuracy, weapon.MaterialQuality, weapon.CraftingQuality));
            // The weapon's value stays at its base price of 40.
            Assert.Equal(40, weapon.Value());
        }
    }
}
