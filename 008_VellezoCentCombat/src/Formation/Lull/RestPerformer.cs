/*
 * Applies the rest step by calling BriefRest(true) on the battalion of a player or enemy
 * formation; both public overloads route to the private one.
 */
using Vellezo.Cent.Combat.Formation.Battalions;

namespace Vellezo.Cent.Combat.Formation.Lull
{
    public class RestPerformer
    {
        public void Rest(PlayerFightingUnit playerFormation)
        {
            Rest(playerFormation.Battalion);
        }

        public void Rest(EnemyFightingUnit enemyFormation)
        {
            Rest(enemyFormation.Battalion);
        }

        private void Rest(Battalion battalion)
        {
            battalion.BriefRest(true);
        }
    }
}
