/*
 * Centurion rank: id, name, integer status and wage multiplier, plus two flags, one for cohort
 * command and one for primi ordines.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities
{
    public interface ICenturionRank
    {
        string Id { get; }
        string RankName { get; }
        int Status { get; }

        int BasicWageMultiplier { get; }

        bool IsCohortCommander { get; }
        bool IsPrimiOrdines { get; }
    }
}
