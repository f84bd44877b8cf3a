/*
 * Unity asset that holds the shared tooltip data and supplies one SharedActionTooltipComposer
 * built from it. The composer is created in OnEnable and is not serialized, so it is rebuilt each
 * time the asset is enabled.
 */
using Vellezo.Cent.Combat.Actions.Tooltips.Data;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Tooltips.Composers
{
    public class SharedActionTooltipComposerFactory : ScriptableObject
    {
        [SerializeField]
        [Tooltip("Action tooltip data containing elements that are identical for multiple actions")]
        private SharedActionTooltipData sharedData;

        /// <summary>
        /// Kept out of serialization so the composer is never stored in the asset.
        /// </summary>
        [System.NonSerialized]
        private SharedActionTooltipComposer composer;

        /// <summary>
        /// Returns null if called before OnEnable has run.
        /// </summary>
        public SharedActionTooltipComposer GetComposer()
        {
            return composer;
        }

        /// <summary>
        /// The null check builds the composer only once per enable cycle; it takes the sharedData
        /// reference as it stands at that moment.
        /// </summary>
        private void OnEnable()
        {
            if (composer == null)
            {
                composer = new SharedActionTooltipComposer(sharedData);
            }
        }
        
        /// <summary>
        /// Executed automatically whenever there's a change in the inspector.
        /// </summary>
        private void OnValidate() { }
    }

}
