using Vellezo.Cent.Combat.Formation.Decorations;

namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Takes a duel's results into the battle: formation damage into the duel's accumulator and
    /// valor into the battle's valor register.
    /// </summary>
    public class PostCombatBattleRegister : IPostCombatBattleRegister
    {
        private readonly AccumulatedDamage accumulatedDamage;
        private readonly BattleValorRegister valorRegister;

        public PostCombatBattleRegister(AccumulatedDamage accumulatedDamage, BattleValorRegister valorRegister)
        {
            this.accumulatedDamage = accumulatedDamage;
            this.valorRegister = valorRegister;
        }

        public void AccumulateFormationDamageToEnemy(int damage)
        {
            accumulatedDamage.AddDamageToEnemy(damage);
        }

        public void AccumulateFormationDamageToPlayer(int damage)
        {
            accumulatedDamage.AddDamageToPlayer(damage);
        }

        public void RegisterValor(long characterId, int valorGained)
        {
            valorRegister.RegisterValor(characterId, valorGained);
        }
    }
}
