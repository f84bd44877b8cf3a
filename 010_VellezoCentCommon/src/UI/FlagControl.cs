using System;
using UnityEngine;

namespace Vellezo.Cent.Common.UI
{
    /// <summary>
    /// Represents a graphical flag object 
    /// that notifies of activation or deactivation by the player
    /// </summary>
    public abstract class FlagControl : MonoBehaviour
    {
        /// <summary>
        /// Notifies of changes in the value of the flag
        /// </summary>
        public abstract event EventHandler Changed;
        
        /// <summary>
        /// Indicates whether the flag is set
        /// </summary>
        public abstract bool IsOn { get; }
        
        /// <summary>
        /// Indicates whether the flag is authorized to change state
        /// </summary>
        public abstract bool CanChange { get; }
        
        /// <summary>
        /// Activates the flag. <see cref="Changed"/> will notify listeners about the change.
        /// </summary>
        public abstract void SetOn();
        
        /// <summary>
        /// Deactivates the flag. <see cref="Changed"/> will notify listeners about the change.
        /// </summary>
        public abstract void SetOff();
        
        /// <summary>
        /// Activates the flag but does not notify listeners about the change.
        /// </summary>
        public abstract void SetOnWithoutNotifying();

        /// <summary>
        /// Deactivates the flag but does not notify listeners about the change.
        /// </summary>
        public abstract void SetOffWithoutNotifying();
        
        /// <summary>
        /// Sets whether the flag can change, allowing<see cref="IsOn"/> to change state. 
        /// Otherwise, <see cref="IsOn"/> will remain the same forever
        /// </summary>
        /// <param name="allow"></param>
        public abstract void AllowChange(bool allow);
    }

    /// <summary>
    /// Provides helper calling for <see cref="FlagControl"/>s
    /// </summary>
    public static class FlagControlHelper
    {
        /// <summary>
        /// Sets the value of <paramref name="fc"/> without notifying listeners of the change
        /// </summary>
        /// <param name="fc">Object to set</param>
        /// <param name="setOn">Value of <paramref name="fc"/>'s flag:
        /// on if <c><paramref name="setOn"/> is true</c>, off otherwise 
        /// </param>
        public static void SetWithoutNotify(this FlagControl fc, bool setOn)
        {
            // Picks the silent setter, so no Changed listener runs for this change.
            if (setOn)
            {
                fc.SetOnWithoutNotifying();
            }
            else
            {
                fc.SetOffWithoutNotifying();
            }
        }
    }
}
