/*
 * Values tied to promotion to a centurion rank: Caesar opinion, century valor and player valor.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Promotion
{
    public interface IPromotionRequirement
    {
        ICenturionRank Rank { get; }

        int OpinionCaesar { get; }
        int ValorCentury { get; }
        int ValorPlayer { get; }
    }
}
