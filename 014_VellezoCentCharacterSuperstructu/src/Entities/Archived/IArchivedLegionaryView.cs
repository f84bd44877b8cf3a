/*
 * Detail view that receives one ArchivedLegionary to show.
 */
namespace Vellezo.Cent.CharacterSuperstructure.Entities.Archived
{
    public interface IArchivedLegionaryView
    {
        void SetLegionary(ArchivedLegionary legionary);
    }
}
