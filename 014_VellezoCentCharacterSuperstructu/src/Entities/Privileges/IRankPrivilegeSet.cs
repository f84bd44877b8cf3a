/*
 * Looks up a RankPrivilege by its rank id string.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Privileges
{
    public interface IRankPrivilegeSet
    {
        RankPrivilege GetById(string rankId);
    }
}
