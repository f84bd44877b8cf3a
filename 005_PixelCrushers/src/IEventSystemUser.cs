using UnityEngine;
using UnityEngine.EventSystems;

namespace PixelCrushers
{

    /// <summary>
    /// An object that uses UnityEngine.EventSystems.EventSystem.
    /// </summary>
    public interface IEventSystemUser
    {

        /// <summary>
        /// Implementers expose the EventSystem they use; callers may assign a different one.
        /// </summary>
        EventSystem eventSystem { get; set; }

    }

}
