/*
 * Tests the vow and sacrifice screen that a battle opens. Altars builds the sacrifice categories,
 * three deities, the preview texts and the vow keeper. It wires the view and the altar selection
 * prefabs with their toggle groups and returns the factory whose MakeController opens the screen.
 * One test vows an altar, picks deities on the altar screen and later keeps the vow through the
 * VowKeeper. The other refuses the vow, then checks the penalties and that an unaffordable
 * sacrifice cannot be confirmed.
 */
using System.Linq;
using Cent.Tests.Battle;
using Cent.Tests.Items;
using Cent.Tests.Shared;
using UnityEngine;
using UnityEngine.UI;
using Vellezo.Cent.CharacterSuperstructure.Sacrifice;
using Vellezo.Cent.CharacterSuperstructure.UI.Sacrifices;
using Vellezo.Cent.Common.UI;
using Vellezo.Cent.Localization;
using Xunit;
using static Cent.Tests.Missions.MissionScene;

namespace Cent.Tests.Missions
{
    public class SacrificeTests
    {
        /// <summary>
        /// A sacrifice category holding its religion increment, impetus bonus and price in denarii;
        /// the altar and the three priced sacrifices are all built with it.
        /// </summary>
        private static SacrificeCategory Category(string id, int religion, int impetus, int price) => EngineHost.Asset<SacrificeCategory>(c => c
            .With("id", id).With("religionIncrement", religion).With("impetusBonus", impetus).With("price", price));

        /// <summary>
        /// A deity whose id is also its shown name and the name of its toggle, with the impetus and
        /// price it adds on top of the altar's.
        /// </summary>
        private static AltarDeity Deity(string id, int impetus, int price) => EngineHost.Asset<AltarDeity>(d => d
            .With("id", id).With("deityName", new LocalizableText(id)).With("furtherImpetus", impetus).With("priceIncrement", price));

        /// <summary>
        /// Sacrifices of 10/30/100 denarii and an altar of 50 (6 impetus, 30 religion xp); each further deity adds half
        /// the price, a third of the impetus and religion, and its own extras; two deities at most. Refusing costs 10
        /// religion xp (20 at religion 0 or below); a player short of altars (one per 2 religion levels above 1) loses
        /// 5 impetus. Returns the factory that a battle calls, with the altar, vow and money views as their prefabs.
        /// </summary>
        private static VowSacrificeFactory Altars(GameWorld w)
        {
            var altar = Category("altar", 30, 6, 50);
            // Jupiter adds 2 impetus and 10 denarii, Mars adds 1 and 5, and Minerva adds nothing,
            // so the totals below reveal which deities were counted.
            var gods = new[] { Deity("Jupiter", 2, 10), Deity("Mars", 1, 5), Deity("Minerva", 0, 0) };
            // The table is registered with Wire.Use and also handed to the settings below.
            var deities = Wire.Use(EngineHost.Asset<DeityTable>(t => t.With("deities", gods)));
            var settings = EngineHost.Asset<SacrificeConfiguration>(c => c.With("noSacrificeLossBase", 10).With("noSacrificeLossHigh", 20)
                .With("sacrificeCheap", Category("cheap", 10, 2, 10)).With("sacrificeStandard", Category("standard", 20, 4, 30))
                .With("sacrificeExpensive", Category("expensive", 40, 8, 100)).With("sacrificeAltar", altar)
                .With("additionalDeityDivisorPrice", 2).With("additionalDeityDivisorImpetus", 3).With("additionalDeityDivisorReligion", 3)
                .With("maxDeities", 2).With("deities", deities).With("guiltAltarSubtractor", 1).With("guiltAltarDivisor", 2).With("guiltAltarImpetusLoss", 5));
            Wire.Asset<VowSacrificePreviewProducer>(p => p.With("noSacrificeImpetus", new LocalizableText("Impetus PAR1")).With("noSacrificeReligion", new LocalizableText("Religion PAR1"))
                .With("sacrificeImpetus", new LocalizableText("Impetus PAR1")).With("sacrificeReligion", new LocalizableText("Religion PAR1"))
                .With("sacrificePrice", new LocalizableText("Price PAR1")).With("guiltAltar", new LocalizableText("Guilt PAR1")));
            // The vow keeper gets the same altar category, and the first test sees its 30 religion
            // xp granted when the vow is kept.
            Wire.Asset<VowKeeper>(k => k.With("sacrificeAltar", altar));
            var view = View<VowSacrificeView>(v =>
            {
                // A toggle group makes the yes and no vow toggles exclusive.
                var vows = v.gameObject.AddComponent<ToggleGroup>();
                Toggle(v, "tglNoVow").group = vows;
                Toggle(v, "tglYesVow").group = vows;
                // The four sacrifice toggles are moved under the selection panel and grouped.
                // allowSwitchOff lets none of them be on, which is the state that refusing the vow
                // leaves.
                var sacrifices = Part<Transform>(v, "sacrificeSelectionPanel").gameObject.AddComponent<ToggleGroup>();
                sacrifices.allowSwitchOff = true;
                foreach (string name in new[] { "tglSacrificeCheap", "tglSacrificeStandard", "tglSacrificeExpensive", "tglAltar" })
                {
                    Toggle(v, name).transform.SetParent(sacrifices.transform, false);
                    Toggle(v, name).group = sacrifices;
                }
                // The altar view gets one deity toggle per god, named by the god's id so the tests
                // can find it; its MultiToggleGroup holds each toggle's tglSelect.
                var altarView = Wire.Prefab<AltarSelectionView>();
                var deityToggles = gods.Select(d =>
                {
                    var toggle = Wire.SceneObject<DeitySelectionToggle>(d.Id).With("deity", d);
                    toggle.transform.SetParent(altarView.transform, false);
                    return toggle;
                }).ToArray();
                altarView.With("deityToggles", deityToggles);
                Part<MultiToggleGroup>(altarView, "mtgDeities").With("containedToggles", deityToggles.Select(t => Part<Toggle>(t, "tglSelect")).ToList());
            });
            // The altar selection factory shares the same settings, so deity prices and bonuses
            // use the same divisors.
            return Wire.Asset<VowSacrificeFactory>(f => f.With("viewPrefab", view).With("sacrificeSettings", settings)
                .With("altarSelectionFactory", Wire.Asset<AltarSelectionFactory>(a => a.With("sacrificeSettings", settings))));
        }

        [Fact]
        public void AVowIsTakenWithAnAltarToTwoDeitiesChosenAtTheAltarAndKeptLater()
        {
            var w = Make();
            var player = w.Player;
            // The 200 denarii cover the altar's final price of 80.
            player.GetInventory().Money.ChangeMoney(200);
            var morale = player.GetCharacter().NonAbilityStats.Morale;
            int impetus = morale.Impetus;
            int religion = Xp(player.GetTraits().Religion);
            Altars(w).MakeController();
            var view = EngineHost.All<VowSacrificeView>().Single();

            EngineHost.Toggle(Toggle(view, "tglYesVow"), true);
            EngineHost.Toggle(Toggle(view, "tglAltar"), true);
            var altarView = EngineHost.All<AltarSelectionView>().Single();
            // Jupiter is picked first, then Mars; both fit the limit of two.
            EngineHost.Toggle(Part<Toggle>(Part<DeitySelectionToggle>(altarView, "Jupiter"), "tglSelect"), true);
            EngineHost.Toggle(Part<Toggle>(Part<DeitySelectionToggle>(altarView, "Mars"), "tglSelect"), true);
            // Jupiter: the altar's 6 impetus and 50 denarii plus his 2 and 10; Mars: 6/3 + 1 and 50/2 + 5; two at most.
            Assert.Equal(("+11", "90"), (Part<TMPro.TMP_Text>(altarView, "txtMoraleBonus").text, Part<TMPro.TMP_Text>(altarView, "txtPrice").text));
            EngineHost.Toggle(Part<Toggle>(Part<DeitySelectionToggle>(altarView, "Minerva"), "tglSelect"), true);
            // The oldest choice, Jupiter, makes room: Mars now brings the altar's values plus his own.
            Assert.False(Part<Toggle>(Part<DeitySelectionToggle>(altarView, "Jupiter"), "tglSelect").isOn);
            // Minerva, as the further deity, adds 6/3 + 0 impetus and 50/2 + 0 denarii, so the
            // totals are 7 + 2 = 9 and 55 + 25 = 80.
            Assert.Equal(("+9", "80"), (Part<TMPro.TMP_Text>(altarView, "txtMoraleBonus").text, Part<TMPro.TMP_Text>(altarView, "txtPrice").text));
            EngineHost.Click(Button(altarView, "btnAccept"));
            // A few frames let the log show the price.
            EngineHost.Frame(30);
            Assert.Contains("Price 80", Lines());
            EngineHost.Click(Button(view, "btnDone"));

            Assert.Empty(EngineHost.All<VowSacrificeView>());
            // The impetus is granted at once, while the money stays untouched until the vow is
            // kept.
            Assert.Equal((impetus + 9, 200), (morale.Impetus, player.GetInventory().Money.Cash));
            Assert.Equal(80, player.GetPendingSacrifice().Price);

            // Keeping the vow pays the 80 and grants the altar's 30 religion xp, plus 30/3 = 10
            // for the further deity.
            Wire.Asset<VowKeeper>().KeepVowIfPresent();
            Assert.Equal((120, religion + 30 + 10), (player.GetInventory().Money.Cash, Xp(player.GetTraits().Religion)));
            // The altar is remembered with the deities of the final choice, in that order.
            Assert.Equal(new[] { "Mars", "Minerva" }, player.GetPreviousAltars().Altars.Single().DeityIds);
            Assert.Null(player.GetPendingSacrifice());
        }

        [Fact]
        public void ARefusedVowCostsReligionAndImpetusAndAnUnaffordableSacrificeCannotBeConfirmed()
        {
            var w = Make();
            var player = w.Player;
            // 500 xp brings religion to level 5, high enough that altars are due.
            player.GetTraits().Religion.ModifyXp(500);
            var morale = player.GetCharacter().NonAbilityStats.Morale;
            int impetus = morale.Impetus;
            int religion = Xp(player.GetTraits().Religion);
            Altars(w).MakeController();
            var view = EngineHost.All<VowSacrificeView>().Single();
            EngineHost.Frame(30);
            // Before any choice, the preview shows the guilt of 5 impetus for the missing altars.
            Assert.Contains("Guilt -5", Lines());

            EngineHost.Toggle(Toggle(view, "tglYesVow"), true);
            // The player is given no money in this test, so even the cheap 10-denarii sacrifice
            // cannot be paid.
            EngineHost.Toggle(Toggle(view, "tglSacrificeCheap"), true);
            Assert.False(Button(view, "btnDone").interactable);
            Assert.True(Part<TMPro.TMP_Text>(view, "txtInsufficientMoney").gameObject.activeSelf);

            EngineHost.Toggle(Toggle(view, "tglNoVow"), true);
            EngineHost.Frame(30);
            // Refusing the vow clears the sacrifice choice, which the group's allowSwitchOff
            // permits.
            Assert.False(Toggle(view, "tglSacrificeCheap").isOn);
            // With religion above 0, the refusal takes the base loss of 10 rather than the 20 for
            // religion at 0 or below.
            Assert.Contains("Religion -10", Lines());
            EngineHost.Click(Button(view, "btnDone"));

            // Religion level 5: two altars are due and none stands; refusing costs the level in impetus besides.
            Assert.Equal((impetus - 5 - 5, religion - 10), (morale.Impetus, Xp(player.GetTraits().Religion)));
            Assert.Null(player.GetPendingSacrifice());
        }
    }
}
