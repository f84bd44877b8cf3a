/*
 * Extension point for PrincipalisRankDisplay; subclasses add their own presentation for a rank
 * that may be null.
 */
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff;
using UnityEngine;

namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Summaries
{
    public abstract class PrincipalisRankDisplayDecoratorAbstract : MonoBehaviour
    {
        public abstract void DecorateDisplayRank(IPrincipalisRank rankInfo);
    }
}
