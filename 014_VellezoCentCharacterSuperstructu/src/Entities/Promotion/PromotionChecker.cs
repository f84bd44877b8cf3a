/*
 * Tests one promotion requirement against a character's current rank and three scores.
 * IsPromotable combines a primi ordines gate, a strictly-higher-rank test and inclusive minimum
 * checks on all three scores.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public class PromotionChecker
    {
        private readonly IPromotionRequirement req;

        public PromotionChecker(IPromotionRequirement req)
        {
            this.req = req;
        }

        public IPromotionRequirement Requirement => req;

        public bool IsPromotable(ICenturionRank rank, int opinionCaesar, int valorPlayer, int valorCentury)
        {
            // A requirement whose target rank is primi ordines is refused outright unless the
            // current rank is primi ordines too.
            if (req.Rank.IsPrimiOrdines && !rank.IsPrimiOrdines)
            {
                return false;
            }

            return IsInferiorRank(rank) && IsRequirementMet(opinionCaesar, valorPlayer, valorCentury);
        }

        public bool IsInferiorRank(ICenturionRank rank)
        {
            // Strict comparison: a target of equal status is not inferior, so a character is never
            // promoted to the same status.
            return rank.Status < req.Rank.Status;
        }

        public bool IsRequirementMet(int opinionCaesar, int valorPlayer, int valorCentury)
        {
            // Thresholds are inclusive and all three must hold. For example, a requirement of
            // Caesar opinion 5 passes with opinion 5 and fails with 4.
            return opinionCaesar >= req.OpinionCaesar && valorPlayer >= req.ValorPlayer &&
                   valorCentury >= req.ValorCentury;
        }
    }
}
