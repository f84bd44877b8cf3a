namespace Vellezo.Cent.CharacterSuperstructure.UI.Entities.Archived
{
    /// <summary>
    /// How the archived game view is left.
    /// </summary>
    public interface IArchivedGameCloser
    {
        void Close();
    }
}
