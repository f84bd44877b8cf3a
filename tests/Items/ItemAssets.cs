/*
 * Builds the item assets the item tests need, each set field by field through EngineHost.Set: a
 * factory whose quality and display tables are filled, and armor, shield and weapon data that
 * share one basic-data recipe. Basic gives every item a quality benchmark of 5, the same price
 * multipliers, and an item name that is its id in capitals, so tooltips can be checked against
 * fixed text.
 */
using System.Reflection;
using UnityEngine;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Display;
using Vellezo.Cent.Items.Penalties;
using Vellezo.Cent.Items.Prices;
using Vellezo.Cent.Items.Quality;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Localization;

namespace Cent.Tests.Items
{
    /// <summary>Item assets as the project's asset files hold them.</summary>
    internal static class ItemAssets
    {
        /// <summary>EngineHost.Set, chainable.</summary>
        public static T With<T>(this T target, string field, object value) => EngineHost.Set(target, field, value);

        /// <summary>Gives every LocalizableText field the key of its own name (LocalizerNull shows keys).</summary>
        public static T Keys<T>(T target)
        {
            // Reads the fields of the runtime type, public and non-public; private fields declared
            // on a base class are not returned by this call, so they keep their values.
            foreach (var f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public))
            {
                if (f.FieldType == typeof(LocalizableText))
                {
                    f.SetValue(target, new LocalizableText(f.Name));
                }
            }
            return target;
        }

        public static ItemFactory Factory()
        {
            // Provided first, so that every text the factory's tables localize goes through the
            // null localizer.
            LocalizableTextRoot.Provide(new LocalizerNull());
            // The modifiers 1 and 3 feed the accuracy and anti-armor resistance that the item
            // tests assert.
            var quality = EngineHost.Asset<QualityModifiersTable>(q => q.With("accuracyModifier", 1).With("antiArmorResistanceModifier", 3));
            var support = EngineHost.Asset<ItemDisplaySupport>(s => s.With("itemFields", Keys(EngineHost.Asset<ItemFieldTable>()))
                .With("weaponTypeNames", Keys(EngineHost.Asset<WeaponTypeNameTable>())));
            return EngineHost.Asset<ItemFactory>(f => f.With("qualityModifiers", quality).With("itemDisplaySupport", support));
        }

        public static BasicItemData Basic(string id, ItemType type, int price)
        {
            var benchmark = EngineHost.Asset<QualityBenchmark>(b => b.With("baseQuality", 5));
            var prices = EngineHost.Asset<PriceMultiplierEvaluator>(p => p.With("quality", 0.1f).With("lowQualityPowerBase", 0.8f).With("reducedPenalties", 0.2f).With("increasedPenaltiesPowerBase", 0.5f));
            return new BasicItemData().With("itemId", id).With("itemName", new LocalizableText(id.ToUpperInvariant())).With("itemType", type)
                .With("basePrice", price).With("qualityBenchmark", benchmark).With("priceMultiplier", prices);
        }

        public static ItemPenalty Penalty(int quickness, int endurance) => new ItemPenalty().With("quickness", quickness).With("endurance", endurance);

        /// <summary>
        /// Base price 100, torso bypass 5 and anti-armor resistance 4 are fixed, and endurance
        /// defaults to 0 when only quickness is given.
        /// </summary>
        public static ArmorDataStandard Armor(string id, ItemType type, int protection, int quickness, int endurance = 0)
        {
            return EngineHost.Asset<ArmorDataStandard>(a => a.With("basicData", Basic(id, type, 100)).With("bypassDifficulty", new BypassDifficulty().With("torso", 5))
                .With("penalties", Penalty(quickness, endurance)).With("damageProtection", protection).With("antiArmorResistance", 4));
        }

        /// <summary>
        /// Shields cost 60 and have guard 4, and their penalty has quickness only.
        /// </summary>
        public static ShieldDataStandard Shield(string id, int quickness)
        {
            return EngineHost.Asset<ShieldDataStandard>(s => s.With("basicData", Basic(id, ItemType.Shield, 60)).With("penalties", Penalty(quickness, 0))
                .With("guard", 4).With("shieldType", ShieldType.ItalicScutum));
        }

        /// <summary>
        /// Weapons cost 40 and deal 3 to 8 damage before any variant changes them.
        /// </summary>
        public static WeaponDataStandard Weapon(string id, WeaponSkillType skill)
        {
            return EngineHost.Asset<WeaponDataStandard>(w => w.With("basicData", Basic(id, ItemType.WeaponMelee, 40)).With("skillType", skill)
                .With("damageMin", 3).With("damageMax", 8));
        }
    }
}
