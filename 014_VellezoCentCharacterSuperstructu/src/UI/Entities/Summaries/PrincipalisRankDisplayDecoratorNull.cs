/*
 * Null-object decorator: assign it when a rank display needs no extra presentation, so the
 * display's decorator call still has a target.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public class PrincipalisRankDisplayDecoratorNull : PrincipalisRankDisplayDecoratorAbstract
    {
        public override void DecorateDisplayRank(IPrincipalisRank rankInfo)
        {
            // ignore
        }
    }
}
