/*
 * Creates one ArchivedPlayer without arguments, so any inputs come from the implementation.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedPlayerFactory
    {
        ArchivedPlayer MakeArchivedPlayer();
    }
}
