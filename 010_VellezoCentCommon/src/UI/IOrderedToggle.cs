/*
 * Pairs a Unity UI Toggle with an integer order number.
 */
using UnityEngine.UI;

namespace Vellezo.Cent.Common.UI
{
    public interface IOrderedToggle
    {
        int OrderNum { get; }
        Toggle Toggle { get; }
    }
}
