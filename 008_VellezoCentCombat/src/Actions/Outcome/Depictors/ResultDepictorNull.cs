using Vellezo.Cent.Combat.Actions.Outcome.Data;
using Vellezo.Cent.Combat.Fighters.Depiction;

namespace Vellezo.Cent.Combat.Actions.Outcome.Depictors
{
    /// <summary>
    /// DepictResult does nothing, so an OutcomeDepictor given this plays its progress steps with no
    /// result reaction.
    /// </summary>
    public class ResultDepictorNull : IResultDepictor
    {
        public void DepictResult()
        {

        }
    }
}
