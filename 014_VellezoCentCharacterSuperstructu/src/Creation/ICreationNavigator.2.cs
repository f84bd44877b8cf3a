using Vellezo.Cent.CharacterSuperstructure.Entities;

namespace Vellezo.Cent.CharacterSuperstructure.Creation
{
    /// <summary>
    /// Navigator handed to each creation view so the view can read the shared creation data.
    /// </summary>
    public partial interface ICreationNavigator
    {
        // The view needs to be able to get some data from the navigator. Cleaner to separate 
        // the Setter from the Getter.
        CreationDataKit DataKit { get; }

        /// <summary>
        /// Called when creation is first opened, to set up the creation data from the centurion
        /// rank table.
        /// </summary>
        void InitCreationDataOnFirstOpening(CenturionRankTable centurionRankTable);
    }
}
