using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.CharacterSuperstructure.Finance
{
    /// <summary>
    /// Wage of a character, deducts the wage multiplier and calculates for the yearly wage
    /// </summary>
    public class CalculatedWage
    {
        /// <summary>
        /// Snapshot of the wage figures taken at construction; later changes to the Wage do not
        /// show up here.
        /// </summary>
        private readonly int gross;
        private readonly int net;
        private readonly int fixedCosts;
        private readonly int additionalCosts;
        private readonly int installments;

        /// <summary>
        /// Calculates the wage
        /// </summary>
        /// <param name="wage">Base wage information</param>
        /// <param name="rank">Centurion's rank</param>
        public CalculatedWage(Wage wage, ICenturionRank rank)
        {
            // The rank multiplier scales the gross wage only; costs are subtracted after scaling.
            int multiplier = rank.BasicWageMultiplier;
            gross = wage.GrossYearlyWage(multiplier);
            // Net already has fixed and additional costs taken off, so it can be negative when
            // costs exceed the gross.
            net = wage.NetYearlyWage(multiplier);
            fixedCosts = wage.YearlyFixedCosts;
            // Copied from the constant so views can read the installment count from this object.
            installments = Wage.YEARLY_INSTALLMENTS;
            additionalCosts = wage.YearlyAdditionalCosts;
        }

        /// <summary>
        /// Gets the gross wage
        /// </summary>
        public int Gross => gross;

        /// <summary>
        /// Gets the net wage
        /// </summary>
        public int Net => net;

        /// <summary>
        /// Gets the Fixed Costs expense
        /// </summary>
        public int FixedCosts { get => fixedCosts; }

        /// <summary>
        /// Gets the Additional Costs expense
        /// </summary>
        public int AdditionalCosts => additionalCosts;

        /// <summary>
        /// Gets the Number of times the player gets paid in a year
        /// </summary>
        public int Installments => installments;
    }
}
