using System;

namespace Vellezo.Cent.Persistence.Selection
{
    /// <summary>
    /// A new save carries only its name; an overwrite also carries the existing serial and the
    /// old save name.
    /// </summary>
    public interface IPersistenceSelectionViewSave : IPersistenceSelectionView
    {
        //// ReSharper disable once EventNeverSubscribedTo.Global
        event EventHandler<string> NewSaveRequested;

        //// ReSharper disable once EventNeverSubscribedTo.Global
        event EventHandler<(int Serial, string NewName, string OldName)> OverwriteRequested;
    }
}
