/*
 * Save list view that shows a collection of save infos, requests deletion of a chosen save, and
 * can close.
 */
using System;
using System.Collections.Generic;

namespace Vellezo.Cent.Persistence.Selection
{
    public interface IPersistenceSelectionView
    {
        //// ReSharper disable once EventNeverSubscribedTo.Global
        event EventHandler<SaveInfo> DeleteRequested;

        void Populate(IReadOnlyCollection<SaveInfo> saveInfos);
        void Close();
    }
}
