/*
 * Scores the discipline skill relative to 50; a skill of 65 yields 15.
 */
using Vellezo.Cent.Combat.Fighters;

namespace Vellezo.Cent.Combat.AI.Factors
{
    public class RelevantFactorDiscipline : IRelevantFactor
    {
        public int RelevantFactorValue(IFighter performer)
        {
            return performer.Character.Skills.Discipline - 50;
        }
    }
}
