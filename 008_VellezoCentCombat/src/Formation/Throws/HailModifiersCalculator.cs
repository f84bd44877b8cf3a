/*
 * Builds the named modifier lists that feed the Opening Hail rolls: the initiative roll, a
 * leader's act-in-advance bonus, the throw on target, and the thrower and victim sides of the
 * kills roll. Every public method except AddActInAdvance starts a fresh ModifierList. Each adds
 * skill or defence entries and then situational entries whose sizes come from the hail settings.
 * AddActInAdvance appends to the list it is given and returns that same list. All paths share two
 * helpers: AddNonAbilityStats turns fatigue and morale into modifiers through the two decipherers,
 * and AddHighGround adds an entry only when the high ground value is non-zero.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Combat.Formation.Engagement.Individual.Modifiers;
using Vellezo.Cent.Combat.Formation.Throws.Effects;
using Vellezo.Cent.Combat.Formation.Throws.Modifiers;
using Vellezo.Cent.Combat.Formation.Utils;
using Vellezo.Cent.Combat.Modifiers;

namespace Vellezo.Cent.Combat.Formation.Throws
{
    public class HailModifiersCalculator
    {
        private IHailConfiguration settings;
        private FatigueDecipherer fatigueDecipherer;
        private MoraleDecipherer moraleDecipherer;

        public HailModifiersCalculator(IHailConfiguration settings, FatigueDecipherer fatigueDecipherer, 
            MoraleDecipherer moraleDecipherer)
        {
            this.settings = settings;
            this.fatigueDecipherer = fatigueDecipherer;
            this.moraleDecipherer = moraleDecipherer;
        }

        /// <summary>
        /// The superior-skill bonus needs a strictly higher javelin skill, so equal skills (5
        /// against 5) give neither side the bonus. Fatigue and morale entries are always added,
        /// even when a decipherer returns zero.
        /// </summary>
        public ModifierList CalculateNormalInitiative(Battalion battalion, int enemyJavelinSkill)
        {
            ModifierList modifiers = new ModifierList();

            int skill = battalion.Unit.Skills.Javelin;
            modifiers.Add(new ModifierExpression(ModifierTypeHail.JavelinSkill, skill));
            if (skill > enemyJavelinSkill)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeHail.SuperiorJavelinSkill, 
                    settings.HigherSkill));
            }

            AddNonAbilityStats(modifiers, battalion.Unit.Fatigue, battalion.Unit.Morale);
            AddHighGround(modifiers, battalion.Side.HighGround);

            return modifiers;
        }

        /// <summary>
        /// Mutates and returns the list it is given, so it must be called on a list already built
        /// by CalculateNormalInitiative.
        /// </summary>
        public ModifierList AddActInAdvance(IFormationLeader leader, ModifierList modifiers)
        {
            var attribs = leader.Character.EffectiveAttributes;
            // Integer averaging, then integer division by the configured divisor: Intellect 7 and
            // Awareness 4 give 11/2 = 5, and with a divisor of 2 the bonus is 2. A zero divisor
            // would throw.
            int byAwareness = (attribs.Intellect + attribs.Awareness)/2;
            modifiers.Add(new ModifierExpression(ModifierTypeHail.LeaderAdvance, 
                byAwareness/settings.LeaderAdvanceDivisor));

            var nonAbilities = leader.Character.NonAbilityStats;
            // The leader flag files the fatigue and morale entries under the leader types, so they
            // stay separate from the unit's own Fatigue and Morale entries already in the list.
            AddNonAbilityStats(modifiers, nonAbilities.Fatigue, nonAbilities.Morale, true);

            return modifiers;
        }

        public ModifierList CalculateThrowOnTarget(Battalion battalion, Battalion target, 
            IHailEffectsReader currentEffects)
        {
            ModifierList modifiers = new ModifierList();

            modifiers.Add(new ModifierExpression(ModifierTypeHail.JavelinSkill,
                battalion.Unit.Skills.Javelin));
            // The difficulty is stored as a positive setting and negated here, so it always counts
            // against the thrower.
            modifiers.Add(new ModifierExpression(ModifierTypeHail.OnTargetDifficulty,
                -settings.OnTargetDifficulty));

            // These three effect flags are read from the thrower's own tracker. Initiative and
            // wrong timing come from the initiative step, and a spoiled aim comes from being hit
            // before throwing.
            if (currentEffects.HasThrowInitiative)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeHail.ThrowInitiative, 
                    settings.ThrowInitiative));
            }

            if (currentEffects.HasWrongTiming)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeHail.WrongTiming, 
                    settings.WrongTiming));
            }

            if (currentEffects.HasAimSpoiled)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeHail.AimSpoiled, 
                    settings.AimSpoiled));
            }

            AddNonAbilityStats(modifiers, battalion.Unit.Fatigue, battalion.Unit.Morale);
            AddHighGround(modifiers, battalion.Side.HighGround);
            // The target's high ground is negated so it counts against the thrower. If both sides
            // have high ground 1, the list gets two HighGround entries, +1 and -1, rather than one
            // net entry.
            AddHighGround(modifiers, -target.Side.HighGround);

            if (target.Side.IsLoose)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeHail.LooseTarget, 
                    settings.LooseTarget));
            }

            return modifiers;
        }

        /// <summary>
        /// The skill here comes from BattleValuesRetriever rather than directly from Skills.Javelin
        /// as in the initiative and on-target lists.
        /// </summary>
        public ModifierList CalculateKillsModifierThrower(Battalion thrower)
        {
            ModifierList modifiers = new ModifierList();

            modifiers.Add(new ModifierExpression(ModifierTypeHail.JavelinSkill, 
                BattleValuesRetriever.GetThrowSkill(thrower.Unit)));

            AddNonAbilityStats(modifiers, thrower.Unit.Fatigue, thrower.Unit.Morale);
            AddHighGround(modifiers, thrower.Side.HighGround);

            return modifiers;
        }

        public ModifierList CalculateKillsModifierVictim(Battalion victim)
        {
            ModifierList modifiers = new ModifierList();

            // The victim list adds up the victim's defensive values: throw defence, overall armour
            // filed as a formation-kill armour entry, and then the victim's own fatigue, morale
            // and high ground.
            int throwDef = BattleValuesRetriever.GetThrowDefense(victim.Unit);
            modifiers.Add(new ModifierExpression(ModifierTypeHail.ThrowDefense, throwDef));

            int overallArmor = victim.Unit.Inventory.OverallArmorProtection();
            modifiers.Add(new ModifierExpression(ModifierTypeFormationKill.UnitArmor,
                overallArmor));

            AddNonAbilityStats(modifiers, victim.Unit.Fatigue, victim.Unit.Morale);
            AddHighGround(modifiers, victim.Side.HighGround);

            return modifiers;
        }

        private void AddHighGround(ModifierList modifiers, int highGround)
        {
            // Zero is skipped so that lists shown to the player carry no empty high ground line.
            if (highGround != 0)
            {
                modifiers.Add(new ModifierExpression(ModifierTypeClash.HighGround,
                    highGround));
            }
        }

        /// <summary>
        /// Shared by every calculation. isLeader only changes which modifier types the two entries
        /// are filed under; the deciphered values are computed the same way.
        /// </summary>
        private void AddNonAbilityStats(ModifierList modifiers, 
            Fatigue fatigue, Morale morale, bool isLeader = false)
        {
            var fatigueModifier = isLeader ? ModifierTypeClash.LeaderFatigue :
                ModifierTypeClash.Fatigue;
            int fatigueMod = fatigueDecipherer.GetFatigueModifier(fatigue.FatigueLevel());
            modifiers.Add(new ModifierExpression(fatigueModifier, fatigueMod));

            var moraleModifier = isLeader ? ModifierTypeClash.LeaderMorale :
                ModifierTypeClash.Morale;
            int moraleMod = moraleDecipherer.GetMoraleModifier(morale.CurrentMorale);
            modifiers.Add(new ModifierExpression(moraleModifier, moraleMod));
        }
    }
}
