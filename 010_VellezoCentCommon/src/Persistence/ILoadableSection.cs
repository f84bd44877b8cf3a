/*
 * A loadable section raising refresh-request and finished events, with a handler for refresh
 * requests.
 */
using System;

namespace Vellezo.Cent.Common.Persistence
{
    public interface ILoadableSection
    {
        event EventHandler RefreshRequested;
        event EventHandler Finished;

        void OnRefreshRequest();
    }
}
