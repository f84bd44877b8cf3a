namespace Vellezo.Cent.Combat.Formation.Engagement.Individual
{
    /// <summary>
    /// Register of a combat fought outside a battle: it keeps nothing.
    /// </summary>
    public class PostCombatBattleRegisterNull : IPostCombatBattleRegister
    {
        public void AccumulateFormationDamageToEnemy(int damage)
        {
        }

        public void AccumulateFormationDamageToPlayer(int damage)
        {
        }

        public void RegisterValor(long characterId, int valorGained)
        {
        }
    }
}
