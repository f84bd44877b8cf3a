/*
 * Builds a details controller for either side. Each public overload wraps its fighting unit in a
 * BattalionDetailsModel, whose constructor picks that side's officers. A shared private overload
 * then creates the controller, and that controller fills the view immediately.
 */
namespace Vellezo.Cent.Combat.Formation.Battalions.Details
{
    public class BattalionDetailsFactory
    {

        public BattalionDetailsController MakeBattalionDetails(PlayerFightingUnit playerFormation, IBattalionDetailsView view)
        {
            BattalionDetailsModel model = new BattalionDetailsModel(playerFormation);
            return MakeBattalionDetails(view, model);
        }

        public BattalionDetailsController MakeBattalionDetails(EnemyFightingUnit enemyFormation, IBattalionDetailsView view)
        {
            BattalionDetailsModel model = new BattalionDetailsModel(enemyFormation);
            return MakeBattalionDetails(view, model);
        }

        /// <summary>
        /// Its parameter order (view first) keeps this private overload distinct from the two
        /// public ones.
        /// </summary>
        BattalionDetailsController MakeBattalionDetails(IBattalionDetailsView view, BattalionDetailsModel model)
        {
            return new BattalionDetailsController(view, model);
        }
    }
}
