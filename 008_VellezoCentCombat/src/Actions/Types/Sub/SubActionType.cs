/*
 * Base asset for sub-actions, holding a localized name, a hotkey and a list of attitudes under
 * which the sub-action is refused.
 */
using System.Collections.Generic;
using System.Linq;
using Vellezo.Cent.Combat.Attitudes;
using Vellezo.Cent.Common.Input;
using Vellezo.Cent.Localization;
using UnityEngine;

namespace Vellezo.Cent.Combat.Actions.Types.Sub {
    public abstract class SubActionType : ScriptableObject, ISubActionType {
        [SerializeField, Tooltip("The name of the subAction")]
        private LocalizableText description;
        [SerializeField, Tooltip("Attitudes not compatible with this subAction")]
        private List<Attitude> forbiddenAttitudes = null;
        [SerializeField]
        private Hotkey hotkey;

        public string Description => description.GetLocalizedText();
        public Hotkey Hotkey => hotkey;

        /// <summary>
        /// Attitudes are compared by AttitudeId, not by reference, and an empty list makes the
        /// sub-action available under any attitude. With forbidden ids A and B, a performer in
        /// attitude B gets false.
        /// </summary>
        public bool IsAvailable(ActionAim actionAim) {
            return forbiddenAttitudes.All(a => a.AttitudeId != actionAim.Performer.AttitudeStatus.Attitude.AttitudeId);
        }

        private void OnValidate() {}
    }
}
