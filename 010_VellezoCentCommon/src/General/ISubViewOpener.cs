/*
 * A control that raises OpenRequested and can be made operable and active separately.
 */
using System;

namespace Vellezo.Cent.Common.General
{
    public interface ISubViewOpener
    {
        event EventHandler OpenRequested;

        void SetOperable(bool operable);
        void SetActive(bool active);
    }
}
