/*
 * Checks ranged hits against the player: a body part is chosen from the aim, a pilum's damage is
 * reduced by armor unless the roll bypasses it, and the result renders into its message. A
 * distance beyond the configured ones throws.
 */
using System;
using Cent.Tests.Items;
using Vellezo.Cent.Combat.RangedHit;
using Vellezo.Cent.Localization;
using Xunit;

namespace Cent.Tests.Combat
{
    public class RangedHitTests
    {
        [Fact]
        public void ARangedHitAimsByTheThrowersSkillAndArmorNotBypassedTakesItsProtectionOffTheDamage()
        {
            var scene = CombatScene.Make();
            // A pilum with fixed damage of 12 lets reduced and bypassed hits be compared exactly;
            // a single distance entry is configured.
            var factory = Saved.Asset<HitByRangedFactory>(f => f.With("settings", Saved.Asset<HitByRangedConfiguration>(c => c
                .With("rangedWeapons", new[] { Saved.Own<RangedWeaponData>(w => w.With("typeId", "pilum").With("damageMin", 12).With("damageMax", 12).With("antiArmor", 5).With("strengthDivisor", 10)) })
                .With("distances", new[] { Saved.Own<DistanceDifficulty>(d => d.With("range", 1)) }))));
            var output = Saved.Asset<HitByRangedOutput>(o => o.With("messageTemplate", new LocalizableText("ranged")));
            var hit = factory.MakeHitByRanged();

            var torso = hit.SelectBodyPart(scene.Player, 50, excludeLowerBody: true);
            Assert.Equal("Torso", torso.BodyPartName);
            // The queued rolls decide each hit: the first is partly stopped by armor, and the
            // second bypasses it.
            scene.Rolls.Next.Enqueue((10, 90));
            var stopped = hit.Hit(scene.Player, torso, "pilum", 50, 50, 1).ArmorReducedDamage;
            scene.Rolls.Next.Enqueue((90, 10));
            var bypassed = hit.Hit(scene.Player, torso, "pilum", 50, 50, 1);
            Assert.Equal((12, 0), (bypassed.ArmorReducedDamage.EffectiveDamage, bypassed.ArmorReducedDamage.EffectiveReduction));
            Assert.True(stopped.EffectiveReduction > 0);
            // The armor's share and the damage that passes still add up to the pilum's 12.
            Assert.Equal(12, stopped.EffectiveDamage + stopped.EffectiveReduction);
            Assert.Equal("ranged DEFENDER=Brutus BODY_PART=Torso DAMAGE=12 ARMOR=0", output.GetPlainText(bypassed));
            // A last argument of 3, past the single configured distance, throws.
            Assert.Throws<ArgumentOutOfRangeException>(() => hit.Hit(scene.Player, torso, "pilum", 50, 50, 3));
        }
    }
}
