/*
 * Builds a reference legionary from test assets and checks how a character is created from its
 * init data. The character takes the next id from the character id sequence. Its worn equipment
 * lowers its effective attributes while the base attributes stay unchanged, and it raises Ko once
 * its health is gone. Legionary is internal and static so other tests can build the same
 * character.
 */
using Cent.Tests.Items;
using UnityEngine;
using Vellezo.Cent.Characters;
using Vellezo.Cent.Characters.Attributes;
using Vellezo.Cent.Characters.Ids;
using Vellezo.Cent.Characters.Inventory.EqPenalties;
using Vellezo.Cent.Items;
using Vellezo.Cent.Items.Weapons;
using Xunit;

namespace Cent.Tests.Characters
{
    public class CharacterTests
    {
        /// <summary>A legionary in lorica (quickness 2, endurance 1) and galea (quickness 1) with a scutum (quickness 1) and a gladius.</summary>
        internal static (Character character, CharacterInitData data) Legionary()
        {
            var data = CharacterAssets.InitData(CharacterAssets.Inventory(ItemAssets.Weapon("gladius", WeaponSkillType.ShortSword), ItemAssets.Shield("scutum", 1),
                ItemAssets.Armor("lorica", ItemType.TorsoArmor, 3, quickness: 2, endurance: 1), ItemAssets.Armor("galea", ItemType.Helmet, 2, quickness: 1)));
            // Setting the sequence to 7 gives this character id 7, and leaves 8 as the next id,
            // which the test reads back.
            new IdSequenceCharacter().SetNextId(7);
            var abilities = CharacterAssets.Abilities();
            // Attributes are all 50. The two skill sets of 40 and 60 are passed to MakeSkills in
            // that order.
            return (CharacterAssets.Make(data, abilities.MakeAttributes(CharacterAssets.Attributes(50)), abilities.MakeSkills(CharacterAssets.Skills(40), CharacterAssets.Skills(60))), data);
        }

        [Fact]
        public void ACharacterFromItsInitDataTakesTheNextCharacterIdBearsItsEquipmentPenaltiesAndFallsKo()
        {
            EngineHost.Reset();
            var character = Legionary().character;
            Assert.Equal((7L, 8L), (character.Id, new IdSequenceCharacter().PeekNext()));
            Assert.Equal(("Titus", "gladius", "lorica"), (character.Name, character.Inventory.Weapon.HeldWeapon.ItemId, character.Inventory.TorsoArmor.WornItem.ItemId));
            var effective = character.EffectiveAttributes;
            // Quickness is 50 less 2 for the lorica, 1 for the galea and 1 for the scutum, giving
            // 46. Endurance loses only the lorica's 1, giving 49. Strength and the unmodified
            // Attributes stay at 50.
            Assert.Equal((46, 49, 50, 50), (effective.Quickness, effective.Endurance, effective.Strength, character.Attributes.Quickness));
            // With a null penalty applier the same attributes come back unburdened, which shows
            // the losses above come from equipment alone.
            var unburdened = new AttributeSetEqInfluenced((IEqPenaltyApplier)new EqPenaltyApplierNull(), character.Attributes);
            Assert.Equal((50, 50), (unburdened.Quickness, unburdened.Endurance));
            var stats = character.NonAbilityStats;
            Assert.Equal((100, 60, 100, 0), (stats.Health.MaxHealth, stats.Morale.CurrentMorale, stats.Stance.CurrentStance, stats.Fatigue.CurrentFatigue));

            CharacterKoEventArgs ko = null;
            character.Ko += (s, e) => ko = e;
            // Losing 60 of 100 health must not knock the character out. The next 40 empties health
            // and raises Ko with this character as the one defeated.
            stats.Health.LoseHealth(60, null);
            Assert.Null(ko);
            stats.Health.LoseHealth(40, null);
            Assert.Same(character, ko.Defeated);
        }
    }
}
