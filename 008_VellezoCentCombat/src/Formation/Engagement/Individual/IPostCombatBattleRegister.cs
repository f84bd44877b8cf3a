/*
 * Accumulates formation damage for each side and records the valor gained against a character id.
 */
using Vellezo.Cent.Characters;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    public interface IPostCombatBattleRegister
    {
        void AccumulateFormationDamageToEnemy(int damage);
        void AccumulateFormationDamageToPlayer(int damage);
        void RegisterValor(long characterId, int valorGained);
    }
}
