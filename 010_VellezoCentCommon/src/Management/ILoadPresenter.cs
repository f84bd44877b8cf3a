/*
 * Presents loading start, percentage progress and finish as enumerators that a caller can step
 * through or yield on.
 */
using System.Collections;

namespace Vellezo.Cent.Common.Management
{
    public interface ILoadPresenter
    {
        IEnumerator LoadingStart();
        IEnumerator MarkProgress(float percent);
        IEnumerator LoadingFinish();
    }
}
