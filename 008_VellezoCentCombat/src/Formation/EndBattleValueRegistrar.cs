/*
 * Writes both formations' end-of-battle cohesion figures into global variables: the current
 * cohesion, and the loss computed as max minus current, so a max of 100 and a current of 64 give a
 * loss of 36. BattleFactory creates one per battle over GlobalVarsWrapper and passes it to the
 * Battle.
 */
using Vellezo.Cent.Combat.Formation.Battalions.Stats;
using Vellezo.Cent.GlobalVars;

namespace Vellezo.Cent.Combat.Formation
{
    public class EndBattleValueRegistrar
    {
        private IGlobalVarsAccessor globalVarsAccessor;
        
        public EndBattleValueRegistrar(IGlobalVarsAccessor globalVarsAccessor)
        {
            this.globalVarsAccessor = globalVarsAccessor;
        }
        
        public void RegisterFormationValues(PlayerFightingUnit playerFormation, EnemyFightingUnit enemyFormation)
        {
            var cohesivenessPlayer = playerFormation.Battalion.BattalionStats.Cohesiveness;
            
            globalVarsAccessor.BattleLastCohesionPlayer = cohesivenessPlayer.Cohesion;
            globalVarsAccessor.BattleLastCohesionPlayerLoss = CalculateLoss(cohesivenessPlayer);
            
            var cohesivenessEnemy = enemyFormation.Battalion.BattalionStats.Cohesiveness;
            
            globalVarsAccessor.BattleLastCohesionEnemy = cohesivenessEnemy.Cohesion;
            globalVarsAccessor.BattleLastCohesionEnemyLoss = CalculateLoss(cohesivenessEnemy);
        }

        private int CalculateLoss(Cohesiveness cohesiveness)
        {
            return cohesiveness.MaxCohesion - cohesiveness.Cohesion;
        }
    } 
}
