/*
 * Save list view that also raises a request to load the chosen save.
 */
using System;

namespace Vellezo.Cent.Persistence.Selection
{
    public interface IPersistenceSelectionViewLoad : IPersistenceSelectionView
    {
        //// ReSharper disable once EventNeverSubscribedTo.Global
        event EventHandler<SaveInfo> LoadRequested;
    }
}
