/*
 * Records the enemy's defeat on entry and always continues to end-of-battle evaluation, which then
 * leads to disengagement.
 */
namespace Vellezo.Cent.Combat.Formation.Engagement
{

    public class StateEnemyDefeat : IEngagementState
    {
        public void Enter(Engagement engagement)
        {
            engagement.OnEnemyDefeat();
        }
        
        public void RecalculateProspect(Engagement engagement) {}

        public IEngagementState Continue(Engagement engagement)
        {
            return new StateEndBattleEvaluation();
        }
    }
}
