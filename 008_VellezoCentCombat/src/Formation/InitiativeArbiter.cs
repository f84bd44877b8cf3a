/*
 * Builds the initiative modifiers for a clash from both formations. CalculateInitiative makes one
 * ModifierList per side, player first, with the same GetFormationModifiers recipe. That recipe
 * adds unit bravery, morale, fatigue, determination, commitment and flanking, then the leader's
 * abilities, fatigue and morale. Both lists go into a ClashProspect.
 */
using Vellezo.Cent.Characters.NonAbilities;
using Vellezo.Cent.Combat.Modifiers;
using Vellezo.Cent.Combat.Formation.Clash;
using Vellezo.Cent.Combat.Formation.Clash.Modifiers;
using Vellezo.Cent.Combat.Formation.Battalions;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Combat.Formation
{
    public class InitiativeArbiter
    {
        readonly IClashConfiguration clashSettings;
        readonly FatigueDecipherer fatigueDecipherer;
        readonly MoraleDecipherer moraleDecipherer;

        public InitiativeArbiter(IClashConfiguration clashSettings,
            FatigueDecipherer fatigueDecipherer, MoraleDecipherer moraleDecipherer)
        {
            this.clashSettings = clashSettings;
            this.fatigueDecipherer = fatigueDecipherer;
            this.moraleDecipherer = moraleDecipherer;
        }

        public ClashProspect CalculateInitiative(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            // Order matters: the player list is the first ClashProspect argument and the enemy
            // list the second.
            ModifierList mod1 = GetFormationModifiers(playerFormation.PlayerLeader, playerFormation.Battalion);
            ModifierList mod2 = GetFormationModifiers(enemyFormation.Leader, enemyFormation.Battalion);
            return new ClashProspect(mod1, mod2);
        }

        ModifierList GetFormationModifiers(IFormationLeader leader, Battalion battalion)
        {
            ModifierList modList = new ModifierList();
            MilitaryUnit unit = battalion.Unit;
            modList.Add(new ModifierExpression(ModifierTypeClash.Bravery, unit.EffectiveAttributes.Bravery));

            int moraleMod = this.moraleDecipherer.GetMoraleModifier(unit.Morale.CurrentMorale);
            modList.Add(new ModifierExpression(ModifierTypeClash.Morale, moraleMod));

            int fatigueMod = this.fatigueDecipherer.GetFatigueModifier(unit.Fatigue.FatigueLevel());
            modList.Add(new ModifierExpression(ModifierTypeClash.Fatigue, fatigueMod));

            // Only a negative penalty is added, so a zero or positive result leaves no
            // determination entry in the list.
            int determinationMod = battalion.DeterminationComparer.InferiorInitiativePenalty();
            if (determinationMod < 0)
            {
                modList.Add(new ModifierExpression(ModifierTypeClash.DeterminationInferior, determinationMod));
            }

            modList.Add(new ModifierExpression(ModifierTypeClash.Commitment, battalion.CommitmentStatus.Commitment.InitiativeModifier));

            // The flank penalty comes from clashSettings rather than the battalion, so every
            // flanked side gets the same value.
            if (battalion.Side.IsFlanked)
            {   
                modList.Add(new ModifierExpression(ModifierTypeClash.Flanked, this.clashSettings.FlankedInitiativeModifier));
            }


            // Formation leader bits 

            var attrs = leader.Character.EffectiveAttributes;
            // Integer division truncates twice: intellect 13 and charisma 8 give 21 / 2 = 10, and
            // with a divisor of 3 the modifier is 10 / 3 = 3.
            int abilityEft = (attrs.Intellect + attrs.Charisma) / 2;
            modList.Add(new ModifierExpression(ModifierTypeClash.LeaderInitiativeAbilities, abilityEft / this.clashSettings.LeaderAbilitiesInitiativeDivisor));

            var npc = leader.Character.NonAbilityStats;
            // The leader's own fatigue and morale go through the same decipherers as the unit's
            // and add separate entries beside the unit ones.
            int leaderFatigueMod = this.fatigueDecipherer.GetFatigueModifier(npc.Fatigue.FatigueLevel());
            modList.Add(new ModifierExpression(ModifierTypeClash.LeaderFatigue, leaderFatigueMod));

            int leaderMoraleMod = this.moraleDecipherer.GetMoraleModifier(npc.Morale.CurrentMorale);
            modList.Add(new ModifierExpression(ModifierTypeClash.LeaderMorale, leaderMoraleMod));
            return modList;
        }
    }
}
