using Vellezo.Cent.Common.Options;
using UnityEngine;

namespace Vellezo.Cent.DialogueSystemIntegration.Options
{
    public class PrefDialogueOptionsWrapper : ScriptableObject, IPrefDialogueOptionsWrapper
    {
        [SerializeField]
        private OptionOnOff hideCheckRequirement;


        /// <summary>
        /// Read-only access to the on/off option asset, so callers can query it but not replace it.
        /// </summary>
        public IOptionOnOff HideCheckRequirement => hideCheckRequirement;





        void OnValidate()
        {
            // this only has anything to do if we need to subscribe from the editor for testing
        }
    }
}
