using UnityEngine;

namespace Vellezo.Cent.Common.General
{
    /// <summary>
    /// Represents an actionable script.
    /// </summary>
    public abstract class ScriptExecutorAbstract : ScriptableObject
    {
        /// <summary>
        /// The action to perform when the script is executed.
        /// </summary>
        public abstract void Execute();
    }
}
