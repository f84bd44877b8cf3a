/*
 * Tests that the character sheet and the equipment screen show a character's data and follow its
 * changes. Each UI is built by hand in code rather than loaded from a prefab. Small builders
 * assemble the nested displays: a progress slider with its XP text, a level display, and an
 * equipment slot with quick-info badges. Names gives each name retriever a code set and a name
 * table whose ids are the code fields' own names, so the sheet shows raw ids such as "strength".
 * Each test then flattens the visible screen into a bar-separated line and compares parts of it.
 */
using System.Linq;
using System.Reflection;
using Cent.Tests.Items;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.Characters.Abilities;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Opinions;
using Vellezo.Cent.Characters.Skills;
using Vellezo.Cent.Characters.Traits;
using Vellezo.Cent.Characters.UI;
using Vellezo.Cent.Characters.UI.Abilities;
using Vellezo.Cent.Characters.UI.Inventory;
using Vellezo.Cent.Characters.UI.Opinions;
using Vellezo.Cent.Characters.UI.Traits;
using Vellezo.Cent.Common.General;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Common.UnityExtentions;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.UI;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.Characters.CharacterAssets;
using static Cent.Tests.Items.ItemTests;
using static Cent.Tests.Common.Build;

namespace Cent.Tests.Characters
{
    public class CharacterViewTests
    {
        /// <summary>A code set whose codes are its field names, named by an ability name table with the same keys.</summary>
        private static T Names<T>(string retrieverField, T retriever) where T : ScriptableObject
        {
            // The type of the retriever's private code field tells which code-set asset to create.
            var codes = retriever.GetType().GetField(retrieverField, BindingFlags.Instance | BindingFlags.NonPublic).FieldType;
            // EngineHost.Asset is generic, so it is called through reflection for a type known
            // only at run time, with a null setter.
            var codeSet = (ScriptableObject)typeof(EngineHost).GetMethod("Asset").MakeGenericMethod(codes).Invoke(null, new object[] { null });
            // Every private string field of the code set is one id, and each id's value is set to
            // the field's own name.
            var ids = codes.GetFields(BindingFlags.Instance | BindingFlags.NonPublic).Where(f => f.FieldType == typeof(string)).Select(f => f.Name).ToArray();
            foreach (var id in ids)
            {
                codeSet.With(id, id);
            }
            // Each id is mapped to a LocalizableText of the id itself, so with the pass-through
            // localizer a name shows as its id.
            var names = EngineHost.Asset<AbilityNamesSet>(n => n.With("abilityNames", ids.Select(id => new AbilityNameCode().With("abilityId", id).With("fullName", new LocalizableText(id)))));
            return retriever.With(retrieverField, codeSet).With("nameRetriever", EngineHost.Asset<AbilityNameRetriever>(r => r.With("abilityNames", names)));
        }

        private static AbilityProgressionSlider Progress(Component parent)
        {
            var progress = Child<AbilityProgressionSlider>(parent, "Progress");
            var text = Child<LevelProgressionText>(progress, "Xp");
            // The "/VAL" template produces the "/100" level sizes seen in the screen lines.
            text.With("txtCurrentXp", Text(text, "Current")).With("txtLevelSize", Text(text, "Size")).With("xpQuantityTemplate", new LocalizableText("/VAL"));
            return progress.With("sldProgression", Child<Slider>(progress, "Bar")).With("levelProgressionText", text);
        }

        private static LevelDisplay Level(Component parent, string name)
        {
            var level = Child<LevelDisplay>(parent, name);
            var progress = Progress(level);
            // The level display points at the slider and XP text inside its progress child, not at
            // components of its own.
            return level.With("txtLevel", Text(level, "Level")).With("sldProgression", progress.GetComponentInChildren<Slider>())
                .With("levelProgressionText", progress.GetComponentInChildren<LevelProgressionText>());
        }

        [Fact]
        public void TheCharacterSheetShowsAttributesSkillsTraitsAndOpinions()
        {
            EngineHost.Reset();
            // 30 XP goes into strength, which the screen shows as "30|/100|Bar: 30" under
            // strength.
            var character = CharacterTests.Legionary().character;
            var attributes = (IAttributeSetLevelable)character.Attributes;
            attributes.LevelableStrength.ModifyXp(30);
            var displayer = EngineHost.Asset<AttributeEffectiveDisplayer>(d => d.With("textColorant", EngineHost.Asset<TextColorConverter>(c => c.With("colorOpen", "<color=#C>").With("colorPlaceholder", "C").With("colorClose", "</color>")))
                .With("loweredEffectiveColor", EngineHost.Asset<SharedColor>()));
            // The rows are prefabs that the views copy once per attribute or skill. Mental
            // attributes use the two-text pair, which is why charisma, awareness, intellect and
            // bravery each show only a name and a value.
            var attributeRow = EngineHost.Prefab(() =>
            {
                var row = new GameObject("Attribute").AddComponent<AttributeProgressionDisplay>();
                return row.With("txtName", Text(row, "Name")).With("txtCurrent", Text(row, "Current")).With("txtBaseValue", Text(row, "Base"))
                    .With("abilityProgression", Progress(row)).With("displayer", displayer).gameObject;
            });
            var mindRow = EngineHost.Prefab(() =>
            {
                var pair = new GameObject("Mind").AddComponent<TextPair>();
                return pair.With("txtName", Text(pair, "Name")).With("txtValue", Text(pair, "Value")).gameObject;
            });
            var skillRow = EngineHost.Prefab(() =>
            {
                var row = new GameObject("Skill").AddComponent<SkillProgressionDisplay>();
                return row.With("txtName", Text(row, "Name")).With("txtCurrent", Text(row, "Current")).With("txtPotential", Text(row, "Potential"))
                    .With("abilityProgression", Progress(row)).gameObject;
            });
            AttributesProgressionView attributeView = null;
            SkillsProgressionView skillView = null;
            TraitsDisplay traitView = null;
            OpinionsDisplay opinionView = null;
            // The views are built inside LoadObjects so that their fields are already set when
            // they wake.
            EngineHost.LoadObjects(() =>
            {
                var sheet = new GameObject("Sheet").AddComponent<Canvas>();
                attributeView = Child<AttributesProgressionView>(sheet, "Attributes");
                // The view is its own container, so its rows are added directly under it.
                attributeView.With("attributeProgressionPrefab", attributeRow.GetComponent<AttributeProgressionDisplay>()).With("mindAttributePrefab", mindRow.GetComponent<TextPair>())
                    .With("container", attributeView.transform).With("displayer", displayer).With("nameRetriever", Names("attributeCodes", EngineHost.Asset<AttributeNameRetriever>()));
                skillView = Child<SkillsProgressionView>(sheet, "Skills");
                skillView.With("skillProgressionPrefab", skillRow.GetComponent<SkillProgressionDisplay>()).With("container", skillView.transform)
                    .With("nameRetriever", Names("skillCodes", EngineHost.Asset<SkillNameRetriever>()));
                traitView = Child<TraitsDisplay>(sheet, "Traits");
                traitView.With("valorDisplay", Level(traitView, "Valor")).With("humanitasDisplay", Level(traitView, "Humanitas"))
                    .With("integrityDisplay", Level(traitView, "Integrity")).With("religionDisplay", Level(traitView, "Religion"));
                opinionView = Child<OpinionsDisplay>(sheet, "Opinions");
                opinionView.With("caesarDisplay", Level(opinionView, "Caesar")).With("troopDisplay", Level(opinionView, "Troop"));
            });

            attributeView.DisplayAttributes(attributes, character.EffectiveAttributes);
            skillView.DisplaySkills((ISkillSetLevelable)character.Skills);
            // The traits start at levels 3, 2, 1 and 4, and valor gets 40 XP. The opinions at
            // levels 5 and 6 end the screen line.
            var traits = new TraitSetFactory(Table100(), ItemAssets.Keys(EngineHost.Asset<TraitNameTable>())).MakeTraitSet(3, 2, 1, 4);
            traits.Valor.ModifyXp(40);
            traitView.Display(traits);
            opinionView.Display(new OpinionSetFactory(Table100(), ItemAssets.Keys(EngineHost.Asset<OpinionNameTable>())).MakeOpinionSet(5, 6));

            string screen = Lines(EngineHost.Screen());
            // Strength shows a current value of 50, a base of 50, 30 XP of 100 and a bar at 30.
            // Endurance's "49 (50)" is the effective value beside the trained one.
            Assert.StartsWith("strength|50|50|30|/100|Bar: 30|constitution|50|50|0|/100|Bar: 0|endurance|49 (50)|50|", screen);
            Assert.Contains("|quickness|46 (50)|50|0|/100|Bar: 0|coordination|50|50|0|/100|Bar: 0|charisma|50|awareness|50|intellect|50|bravery|50|sword|40|60|", screen);
            Assert.Contains("|discipline|40|60|0|/100|Bar: 0|40|/100|Bar: 40|3|0|/100|Bar: 0|2|", screen);
            Assert.EndsWith("|4|0|/100|Bar: 0|5|0|/100|Bar: 0|6", screen);
        }

        private static SlotDisplay Slot(Component parent, string name)
        {
            var slot = Child<SlotDisplay>(parent, name);
            var info = Child<ItemQuickInfoDisplay>(slot, "Info");
            // Each of the five quick-info badges gets its own text and canvas group, and each is
            // stored in the info field of the same name.
            foreach (var badge in new[] { "craftingQuality", "materialQuality", "splendor", "extraBypassDifficulty", "reducedPenalties" })
            {
                var datum = Child<ItemQuickInfoDatum>(info, badge);
                info.With(badge, datum.With("txtValue", datum.gameObject.AddComponent<TextMeshProUGUI>()).With("cgDatum", datum.gameObject.AddComponent<CanvasGroup>()));
            }
            // The slot's image, item carrier and quick info are all on or under the slot's own
            // object.
            return slot.With("imgItem", slot.gameObject.AddComponent<Image>()).With("currentItemContainer", slot.gameObject.AddComponent<ItemCarrier>()).With("quickInfo", info);
        }

        [Fact]
        public void TheEquipmentScreenShowsTheEquippedItemsAndFollowsTheirChanges()
        {
            EngineHost.Reset();
            var character = CharacterTests.Legionary().character;
            var empty = EngineHost.Asset<EmptySlotSet>(e => e.With("leggings", new Sprite { name = "no leggings" }).With("shield", new Sprite { name = "no shield" }));
            EquipmentDisplay screen = null;
            SlotDisplay torso = null, shield = null;
            EngineHost.LoadObjects(() =>
            {
                screen = new GameObject("Equipment").AddComponent<EquipmentDisplay>();
                torso = Slot(screen, "Torso");
                // Only the torso slot is set up as a tooltip target; it is the only slot the test
                // hovers.
                TooltipTarget(torso.GetComponent<ItemCarrier>());
                shield = Slot(screen, "Shield");
                var ornaments = Child<OrnamentsDisplay>(screen, "Ornaments");
                ornaments.With("container", ornaments.gameObject.AddComponent<ContainerTransform>());
                screen.With("helmet", Slot(screen, "Helmet")).With("torsoArmor", torso).With("leggings", Slot(screen, "Leggings")).With("weapon", Slot(screen, "Weapon"))
                    .With("shield", shield).With("ornaments", ornaments).With("emptySlotSprites", empty);
            });
            screen.DisplayEquipment(character.Inventory);
            EngineHost.Hover(torso.gameObject);
            // Two frames pass after the hover so the tooltip is on screen before the screen is
            // read.
            EngineHost.Frame(2);
            Assert.StartsWith("5|5|5|5|5|LORICA|damageProtection|3|", Lines(EngineHost.Screen()));

            EngineHost.Unhover(torso.gameObject);
            // A new torso armor, hamata, with protection 2 and quickness 1, is made and equipped
            // in place of the lorica.
            var hamata = ItemAssets.Factory().MakeArmor(ItemAssets.Armor("hamata", ItemType.TorsoArmor, 2, quickness: 1));
            hamata.EquipItem(new Vellezo.Cent.Characters.Inventory.ItemEquipperSlot(character.Inventory));
            // Neither change is followed by a new DisplayEquipment call, so the checks below rely
            // on the screen following the inventory itself.
            character.Inventory.Shield.DiscardCurrent();
            EngineHost.Hover(torso.gameObject);
            EngineHost.Frame(2);
            Assert.StartsWith("5|5|5|5|HAMATA|damageProtection|2|", Lines(EngineHost.Screen()));
            // With the shield discarded, its slot shows the empty-slot sprite named in
            // EmptySlotSet.
            Assert.Equal("no shield", shield.GetComponent<Image>().sprite.name);
        }
    }
}
