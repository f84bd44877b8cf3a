/*
 * Writes computed performance results back into the game state. For every result, Apply adds the
 * impetus to the performer's morale. It sends any formation damage to the battle register, counted
 * against the enemy or the player depending on the performer's side. For player-side performers
 * with non-zero valor, it grants valor experience, records the valor and adds a wounded-enemy
 * record. These go to the player if the id is the player's, otherwise to the matching century
 * member. RegisterExpectationsConsequence forwards a commitment's valor change to the same
 * register. Until SetBattleRegister is called, a null register object receives these calls.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Accessors;
using Vellezo.Cent.Combat.Formation.Battalions.Commitments.Expectations;
using Vellezo.Cent.Combat.Formation.Engagement.Individual;
using Vellezo.Cent.Levelable;
using System.Collections.Generic;

namespace Vellezo.Cent.Combat.Performance.PostCombat
{
    public class PerformanceResultApplier
    {
        private IPostCombatBattleRegister battleRegister;

        private PlayerAccessor playerAccessor;
        private CenturyAccessor centuryAccessor;

        public PerformanceResultApplier(
            PlayerAccessor playerAccessor,
            CenturyAccessor centuryAccessor)
        {
            this.playerAccessor = playerAccessor;
            this.centuryAccessor = centuryAccessor;
            // The default register lets Apply and RegisterExpectationsConsequence run before a
            // real register is set.
            battleRegister = new PostCombatBattleRegisterNull();
        }

        public void SetBattleRegister(IPostCombatBattleRegister battleRegister)
        {
            this.battleRegister = battleRegister;
        }

        public void RegisterExpectationsConsequence(CommitmentExpectationsConsequence expectationsConsequence)
        {
            battleRegister.RegisterValor(expectationsConsequence.FighterId, expectationsConsequence.ValorChange);
        }

        public void Apply(IReadOnlyCollection<PerformanceResult> results)
        {
            foreach (var result in results)
            {
                // Impetus is applied for every result, on either side, before any other check.
                result.Performer.Character.NonAbilityStats.Morale.Impetus += result.Impetus;
                if (result.FormationDamageInflicted != 0)
                {
                    // Damage dealt by a player-side performer counts against the enemy formation,
                    // and any other damage counts against the player's.
                    if (result.Performer.Side.IsPlayerSide)
                    {
                        battleRegister.AccumulateFormationDamageToEnemy(result.FormationDamageInflicted);
                    }
                    else
                    {
                        battleRegister.AccumulateFormationDamageToPlayer(result.FormationDamageInflicted);
                    }
                }
                // Valor is only credited to player-side performers; enemy-side valor is ignored.
                if (result.Valor != 0 && result.Performer.Side.IsPlayerSide)
                {
                    if (playerAccessor.IsPlayer(result.PerformerId))
                    {
                        ((ILevelableWrapper)playerAccessor.GetTraits().Valor).ModifyXp(result.Valor);
                        battleRegister.RegisterValor(result.PerformerId, result.Valor);
                        playerAccessor.GetWoundedEnemies().AddEnemy(result.MakeWoundedEnemy());
                        // Skips the century lookup so the player is credited only once.
                        continue;
                    }
                    // A performer that is neither the player nor found among the century people
                    // gets no valor or wounded-enemy record.
                    if(centuryAccessor.GetCenturyPeople().TryGetById(result.PerformerId, out Legionary person))
                    {
                        ((ILevelableWrapper)person.Valor).ModifyXp(result.Valor);
                        battleRegister.RegisterValor(result.PerformerId, result.Valor);
                        person.WoundedEnemies.AddEnemy(result.MakeWoundedEnemy());
                    }
                }
            }
        }
    }
}
