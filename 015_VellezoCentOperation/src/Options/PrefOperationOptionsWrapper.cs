using Vellezo.Cent.Common.Options;
using UnityEngine;

namespace Vellezo.Cent.Operation.Options
{
    /// <summary>
    /// The wrapper containing all operation based options
    /// </summary>
    public class PrefOperationOptionsWrapper : ScriptableObject, IPrefOperationOptionsWrapper
    {
        /// <summary>
        /// Only the hints switch is exposed, read through its interface.
        /// </summary>
        [SerializeField] private OptionOnOff showHints;

        public IOptionOnOff ShowHints => showHints;

        private void OnValidate()
        {
        }
    }
}
