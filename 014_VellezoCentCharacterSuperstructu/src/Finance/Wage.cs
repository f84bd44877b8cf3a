using Vellezo.Cent.Common.Utils;
using Vellezo.Cent.GlobalVars;
using System.Collections.Generic;
using System.Linq;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    public class Wage
    {
        /// <summary>
        /// A yearly wage is paid in this many parts; Stipendium divides by it.
        /// </summary>
        public const int YEARLY_INSTALLMENTS = 3;

        /// <summary>
        /// The basic wage and fixed costs live in global vars; only additional costs are kept here.
        /// </summary>
        private IGlobalVarsAccessor globalVars;
        /// <summary>
        /// Running total per cost id; an entry is removed once it returns to zero.
        /// </summary>
        private Dictionary<string, int> additionalCosts;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="globalVars">Global vars accessor</param>
        public Wage(IGlobalVarsAccessor globalVars)
        {
            this.globalVars = globalVars;
            additionalCosts = new Dictionary<string, int>();
        }

        /// <summary>
        /// Gets or sets the basic yearly wage of the player, before additional costs and multipliers
        /// </summary>
        public int YearlyBasicWage
        {
            get => globalVars.WageYearlyLegionary;
            set => globalVars.WageYearlyLegionary = value;
        }

        /// <summary>
        /// Gets the basic yearly, fixed costs
        /// </summary>
        public int YearlyFixedCosts => globalVars.WageYearlyFixedCosts;

        /// <summary>
        /// Gets the yearly additional costs
        /// </summary>
        public int YearlyAdditionalCosts => additionalCosts.Values.Sum();

        /// <summary>
        /// Applies the costs of an additional to the wage
        /// </summary>
        /// <param name="costId">Cost ID</param>
        /// <param name="costVariation">Cost increment or cost reduction</param>
        public void ModifyAdditionalCost(string costId, int costVariation)
        {
            // A zero change is ignored so it never creates an empty entry.
            if (costVariation == 0) { return; }

            if (!additionalCosts.ContainsKey(costId))
            {
                additionalCosts.Add(costId, costVariation);
                return;
            }

            // Variations add up, so +10 then −4 leaves 6 for that id.
            additionalCosts[costId] += costVariation;

            // Dropping zeroed entries keeps the dictionary to costs actually in effect. Negative
            // totals stay in and lower the yearly sum.
            if (additionalCosts[costId] == 0)
            {
                additionalCosts.Remove(costId);
            }
        }

        /// <summary>
        /// Removes all account of an Additional Cost type
        /// </summary>
        /// <param name="costId">Additional cost ID</param>
        public void RemoveAdditionalCost(string costId)
        {
            if (additionalCosts.ContainsKey(costId))
            {
                additionalCosts.Remove(costId);
            }
        }

        /// <summary>
        /// Gets the gross yearly wage after multipliers but before costs
        /// </summary>
        /// <param name="rankMultiplier">Centurion's rank multiplier</param>
        /// <returns>Yearly gross wage</returns>
        public int GrossYearlyWage(int rankMultiplier)
        {
            // Plain int product, with no overflow check.
            return YearlyBasicWage * rankMultiplier;
        }

        /// <summary>
        /// Gets the net yearly wage after multipliers and costs
        /// </summary>
        /// <param name="rankMultiplier">Centurion's rank multiplier</param>
        /// <returns>Yearly net wage, yearly gross minus all costs</returns>
        public int NetYearlyWage(int rankMultiplier)
        {
            return GrossYearlyWage(rankMultiplier) - YearlyCosts();
        }

        /// <summary>
        /// Gets the total yearly costs
        /// </summary>
        /// <returns>Total yearly costs</returns>
        public int YearlyCosts()
        {
            return YearlyFixedCosts + YearlyAdditionalCosts;
        }

        /// <summary>
        /// Gets the amount of money the player must gain to pay at least one installment
        /// </summary>
        /// <param name="rankMultiplier">Centurion's rank multiplier</param>
        /// <returns>One installment</returns>
        public int Stipendium(int rankMultiplier)
        {
            // Rounds up so three installments cover at least the net; a net of 100 gives
            // ceil(33.33) = 34. A negative net gives a negative installment.
            return MathHelper.AccurateCeil(NetYearlyWage(rankMultiplier) / (float)YEARLY_INSTALLMENTS);
        }
    }
}
