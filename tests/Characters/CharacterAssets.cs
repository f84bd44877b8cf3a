/*
 * Builds the scriptable assets a character needs with fixed test values and assembles a legionary
 * from them. These assets are progression tables, attribute and skill sets, inventory slot
 * templates, and fatigue, stance and morale settings. InitData calls Setup, then joins the item
 * factory, slot templates and per-character settings into one CharacterInitData. Make turns such
 * data, together with levelable attributes and skills, into a Character through the initializer's
 * id maker, avatar, stat factory, inventory builder and type factory.
 */
using System.Linq;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Anatomy;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Inventory;
using Vellezo.Cent.Characters.Inventory.Slots;
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.TypeFactories;
using Vellezo.Cent.Common.Ids;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Armors;
using Vellezo.Cent.Items.Shields;
using Vellezo.Cent.Items.Weapons;
using Vellezo.Cent.Items.Weapons.Natural;
using Vellezo.Cent.Levelable;
using Vellezo.Cent.Localization;
using static Cent.Tests.Levelable.LevelableTests;

namespace Cent.Tests.Characters
{
    /// <summary>A character's assets as the project's asset files hold them, and a character built as part 014 builds one.</summary>
    internal static class CharacterAssets
    {
        /// <summary>Fills ${VAL}-style parameters; keys are shown as they are.</summary>
        private class Localizer : LocalizerNull, ILocalizer
        {
            /// <summary>
            /// This is a plain string replace of every occurrence of the parameter name. For
            /// example, SetParam("NAME VAL", "VAL", 30) gives "NAME 30".
            /// </summary>
            string ILocalizer.SetParam(string text, string paramName, string value) => text.Replace(paramName, value);
            string ILocalizer.SetParam(string text, string paramName, int value) => text.Replace(paramName, value.ToString());
        }

        /// <summary>What the game's start does for characters: the id sequences and a translator.</summary>
        public static void Setup()
        {
            // The CHARACTER sequence is registered here, before Make asks the initializer's id
            // maker for a character id.
            IdSequenceRepository.InitSequences(new[] { "CHARACTER" });
            LocalizableTextRoot.Provide(new Localizer());
        }

        /// <summary>
        /// The table has two rows, for levels 1 and 99, each with 100; the sheet test shows level
        /// sizes as "/100".
        /// </summary>
        public static ProgressionTable Table100() => Table((1, 100), (99, 100));

        public static LevelableAbilitiesMaker Abilities()
        {
            // Mental attributes get their own table with 200 at both ends, while physical
            // attributes and skills share Table100.
            var progression = EngineHost.Asset<AbilitiesProgressionData>(p => p.With("attributeTable", Table100())
                .With("mentalAttributeTable", Table((1, 200), (99, 200))).With("skillTable", Table100()));
            // The secondary skills come from short sword: long sword and unarmed are each given a
            // factor of 0.5.
            return new LevelableAbilitiesMaker(progression, new LegionarySecondarySkillCalculator(
                EngineHost.Asset<SkillsRelativeToShortSword>(r => r.With("longSword", 0.5f).With("unarmed", 0.5f))));
        }

        public static AttributeSetPlainSO Attributes(int all) => EngineHost.Asset<AttributeSetPlainSO>(a =>
        {
            // All nine attribute fields get the same value, so Attributes(30) is 30 everywhere.
            foreach (var f in new[] { "awareness", "bravery", "charisma", "constitution", "coordination", "endurance", "intellect", "quickness", "strength" })
            {
                a.With(f, all);
            }
        });

        /// <summary>
        /// Only the four legionary skills are set: short sword, shield, javelin and discipline.
        /// </summary>
        public static SkillSetLegionaryPlainSO Skills(int all) => EngineHost.Asset<SkillSetLegionaryPlainSO>(s => s.With("shortSword", all).With("shield", all).With("javelin", all).With("discipline", all));

        /// <summary>
        /// Each slot is named after its item type's enum name.
        /// </summary>
        private static SlotDescriptor Slot(ItemType type) => EngineHost.Asset<SlotDescriptor>(s => s.With("itemType", type).With("slotName", new LocalizableText(type.ToString())));

        public static InventoryInitData Inventory(WeaponData weapon, ShieldData shield, params ArmorData[] armors) => EngineHost.Asset<InventoryInitData>(i => i
            .With("heldWeapon", weapon).With("heldShield", shield).With("wornArmorPieces", armors));

        public static CharacterInitData InitData(InventoryInitData inventory)
        {
            var factory = ItemAssets.Factory();
            Setup();
            // The kit pairs the item factory with one slot template per equipment type, and
            // ornaments are among them.
            var kit = EngineHost.Asset<InventoryBuildingKit>(k => k.With("itemFactory", factory).With("inventoryFactory", EngineHost.Asset<InventoryFactory>(f => f
                .With("helmetTpl", Slot(ItemType.Helmet)).With("torsoArmorTpl", Slot(ItemType.TorsoArmor)).With("leggingsTpl", Slot(ItemType.Leggings))
                .With("weaponTpl", Slot(ItemType.WeaponMelee)).With("shieldTpl", Slot(ItemType.Shield)).With("ornamentsTpl", Slot(ItemType.Ornament)))));
            // There are four fatigue tiers with stat measures 0, 1, 2 and 3, and the remaining
            // settings are simple fractions and multipliers.
            var fatigue = EngineHost.Asset<FatigueConfiguration>(f => f.With("tiers", new[] { 0, 1, 2, 3 }.Select(m => new StatTier().With("statMeasure", m)))
                .With("longTermLowFraction", 0.5f).With("longTermModerateFraction", 0.5f).With("levelToSevereFraction", 2).With("enduranceMultiplierPerLevel", 1).With("shortRecoverPortion", 0.5f));
            // There are two morale layers: one at 0.5 health with an impetus loss of 10, and one
            // at 0.25 health with a loss of 20. The bravery coefficients run from 0.5 to 1.5.
            var moraleLoss = EngineHost.Asset<MoraleLossByHealth>(m => m.With("moraleLossLayers", new[] { (0.5f, 10), (0.25f, 20) }
                .Select(l => new MoraleLossLayer().With("healthPercentage", l.Item1).With("impetusLoss", l.Item2))).With("braveryCoefficientBest", 0.5f).With("braveryCoefficientWorst", 1.5f));
            var invariant = EngineHost.Asset<CharacterInitDataInvariant>(i => i.With("inventoryBuildingKit", kit).With("fatigueSettings", fatigue)
                .With("stanceSettings", EngineHost.Asset<StanceConfiguration>(c => c.With("notFullPenalty", 1).With("belowHalfPenalty", 2).With("pointsPenaltyRatio", 10))).With("moraleLossByHealth", moraleLoss));
            var body = EngineHost.Asset<BodyHumanoid>(b => b.With("naturalWeaponParams", EngineHost.Asset<NaturalWeaponParameterSet>()));
            // Every character made from this data starts with a basic morale of 60 and a humanoid
            // body.
            return EngineHost.Asset<CharacterInitData>(d => d.With("initDataInvariant", invariant).With("inventoryData", inventory)
                .With("initialMorale", EngineHost.Asset<MoraleFactory>(m => m.With("basicMorale", 60)))
                .With("characterTypeFactory", EngineHost.Asset<CharacterTypeFactoryHumanoid>(t => t.With("body", body))));
        }

        /// <summary>A legionary with trainable attributes and skills, made as part 014's PlayableCharacterBuilder makes one.</summary>
        public static Character Make(ICharacterInitData data, IAttributeSetLevelable attributes, ISkillSet skills)
        {
            // The initializer built from the data supplies the id maker, the avatar, the
            // non-ability stat factory, the inventory builder and the character type factory used
            // below.
            CharacterInitializer initializer = new CharacterInitializerFactory(data).MakeInitializer();
            // Every character made here is named Titus and gets a fresh id from the CHARACTER
            // sequence.
            var basic = new CharacterBasicData(initializer.IdMaker.MakeCharacterId(), new CharacterName(new LocalizableText("Titus")), initializer.Avatar);
            return new Character(basic, new CharacterStatsData(attributes, skills, initializer.NonAbilityStatFactory),
                initializer.InventoryBuilder.MakeInventory(), initializer.CharacterTypeFactory);
        }

        /// <summary>
        /// A TextMeshPro child with the given name under parent.
        /// </summary>
        public static TextMeshProUGUI Text(Component parent, string name) => Common.Build.Child<TextMeshProUGUI>(parent, name);
    }
}
