/*
 * Description of a principalis rank: Id, display name, description, desiderata text and an integer
 * Status.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Formation.Staff
{

    public interface IPrincipalisRank
    {
        string Id { get; }
        string RankName { get; }
        string RankDescription { get; }
        string RankDesiderata { get; }

        int Status { get; }
    }
}
