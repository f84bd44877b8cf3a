using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.CharacterSuperstructure.Entities;
using Vellezo.Cent.CharacterSuperstructure.Entities.Archived;
using Vellezo.Cent.CharacterSuperstructure.Entities.Formation;

namespace Vellezo.Cent.Characters.Traits
{
    /// <summary>
    ///     Calculates Century Valor on the basis of people who are present (<see cref="CenturyPersonSet" />)
    ///     and those who previously served (<see cref="ArchivedPersonSet" />).
    /// </summary>
    public class CenturyValorCalculator
    {
        private ICenturyValorConfiguration settings;

        /// <summary>
        ///     Initializes the calculator.
        /// </summary>
        public CenturyValorCalculator(ICenturyValorConfiguration settings)
        {
            this.settings = settings;
        }

        /// <summary>
        ///     Performs the calculation.
        /// </summary>
        /// <returns>Returns the Century Valor Score.</returns>
        public int GetCenturyValor(CenturyPersonSet centuryPeople, ArchivedPersonSet fallen)
        {
            // Living levels and penalized fallen levels share one list, so both compete for the
            // same top slots.
            List<int> valors = new List<int>();
            // valors of people currently in the century
            valors.AddRange(centuryPeople.GetAllLegionaries().Select(l => l.Valor.GetLevel()));
            // valors of fallen people, lowered by a constant
            valors.AddRange(fallen.FallenLegionaries.Select(l => (l.Valor - settings.FallenPenalty)));
            // Fallen entries are already lowered by the penalty, so a living and a fallen soldier
            // of equal level compete with the fallen one ranked lower. Fewer entries than
            // TopScores just sums them all; none gives 0.
            IEnumerable<int> topValors = valors.OrderByDescending(v => v).Take(settings.TopScores);
            int cv = 0;
            foreach (int legioValor in topValors)
            {
                cv += legioValor;
                // double extra valor over the cap
                if (legioValor > settings.DoubleThreshold)
                {
                    cv += legioValor - settings.DoubleThreshold;
                }
            }

            return cv;
        }
    }
}
